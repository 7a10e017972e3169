using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory
{
	/// <summary>
	/// This class holds all measurement genetal informations
	/// </summary>
	public class MeasurementGeneral : ItemTryParseBase, IMeasurementGeneralInternal
	{
		#region private declarations

		/// <summary>
		/// Gets the indicator whether the dataset values are overdriven
		/// </summary>
		private bool _dataSetOverdriven;

		/// <summary>
		/// Gets the GPS Data
		/// </summary>
		private IGpsData _gpsData;

		/// <summary>
		/// Gets the device part information
		/// </summary>
		private IExtendedDevicePartInfo _devicePartInfo;

		/// <summary>
		/// Gets the cable part information
		/// </summary>
		private IDevicePartInfoAlritra _cablePartInfo;

		/// <summary>
		/// Gets the antenna part information
		/// </summary>
		private IDevicePartInfoAlritra _antennaPartInfo;

		/// <summary>
		/// Gets the measurement information
		/// </summary>
		private IMeasurementInfoInternal _measurementInfo;

		/// <summary>
		/// Gets the DataSet id.
		/// </summary>
		private uint _dataSetId;

		#endregion private declarations

		/// <summary>
		/// Builds every part with defaults so no getter below ever sees a null part; the storing
		/// date starts at 1 January 2000 and the mode at Man until real storing data is set.
		/// </summary>
		public MeasurementGeneral(IndexInfoAlritra info, string deviceSerial, MeasurementTypeAlritra type)
		{
			// The 1 passed here is kept as given; the comment starts empty and is changed only
			// through SetComment or TrySetComment.
			_measurementInfo = new MeasurementInfoAlritra(info, 1, deviceSerial, type, StoringMode.MAN,
				new DateTime(2000, 1, 1), String.Empty);
			_gpsData = new GpsData();
			_antennaPartInfo = new DevicePartInfo();
			_cablePartInfo = new DevicePartInfo();
			_devicePartInfo = new ExtendedDevicePartInfo();
			
			// Runs last because it needs the device part to exist; it reuses that part's default
			// calibration date and firmware and sets only the serial. If the serial is rejected,
			// the constructor throws an ArgumentException.
			SetDeviceData(_devicePartInfo.CalibrationDate, deviceSerial, _devicePartInfo.FirmwareVersion);
		}
		#region measurment Info

		/// <summary>
		/// Gets the measurement info
		/// </summary>
		public IndexInfoAlritra Info { get { return _measurementInfo.Info; } }

		/// <summary>
		/// Gets the measurement type
		/// </summary>
		public MeasurementTypeAlritra Type
		{
			get
			{
				return _measurementInfo.Type;
			}
			set
			{
				// Writes straight through to the measurement info with no validation, unlike the
				// Set and TrySet pairs.
				_measurementInfo.Type = (MeasurementTypeAlritra)value;
			}
		}

		/// <summary>
		/// Gets the storing mode
		/// </summary>
		public StoringMode StoringMode { get { return _measurementInfo.StoringMode; } }

		/// <summary>
		/// Gets the storing date
		/// </summary>
		public DateTime StoringDate
		{
			get
			{
				return _measurementInfo.StoringDate;
			}
			// Goes through the InfoBase cast, so the measurement info must derive from InfoBase or
			// this setter throws InvalidCastException. It also skips the check done by
			// TrySetStoringData.
			set
			{
				((InfoBase)_measurementInfo).StoringDate = value;
			}
		}

		/// <summary>
		/// Gets the data set id
		/// </summary>
		public UInt32 DataSetId
		{
			get
			{
				return _dataSetId;
			}
			set
			{
				_dataSetId = value;
			}
		}

		/// <summary>
		/// Gets the indicator whether the dataset values are overdriven
		/// </summary>
		public bool DataSetOverdriven
		{
			get
			{
				return _dataSetOverdriven;
			}
			set
			{
				_dataSetOverdriven = value;
			}
		}

		#endregion measurment Info

		#region GPS member

		/// <summary>
		/// Gets the GPS flag
		/// </summary>
		public GPSFlag GpsFlag { get { return _gpsData.GpsFlag; } }

		/// <summary>
		/// Gets the GPS qulaity
		/// </summary>
		public GPSQuality GpsQuality { get { return _gpsData.GpsQuality; } }

		/// <summary>
		/// Gets the GPS position fix
		/// </summary>
		public GPSFixData GpsFix { get { return _gpsData.GpsFix; } }

		/// <summary>
		/// Gets the number of satellites in use
		/// </summary>
		public Int16 GpsSatellitesInUse { get { return _gpsData.GpsSatellitesInUse; } }

		/// <summary>
		/// Gets the altitude
		/// </summary>
		public double GpsAltitude { get { return _gpsData.GpsAltitude; } }

		/// <summary>
		/// Gets the latitude
		/// </summary>
		public double GpsLatitude { get { return _gpsData.GpsLatitude; } }
		/// <summary>
		/// Gets the longitude
		/// </summary>
		public double GpsLongitude { get { return _gpsData.GpsLongitude; } }

		#endregion member

		#region append info

		/// <summary>
		/// Gets the voide comment indicator
		/// </summary>
		public bool VoiceCommentAvailable { get { return _measurementInfo.VoiceCommentAvailable; } set { _measurementInfo.VoiceCommentAvailable = value; } }

		/// <summary>
		/// Gets the text comment
		/// </summary>
		public string Comment { get { return _measurementInfo.Comment;  } }

		/// <summary>
		/// Gets the gps data available indicator
		/// </summary>
		public bool GpsDataAvailable { get { return _measurementInfo.GpsDataAvailable; } set { _measurementInfo.GpsDataAvailable = value; } }

		/// <summary>
		/// Gets the device serial number
		/// </summary>
		public string DeviceSerialNumber { get { return _devicePartInfo.SerialNumber; } }

		/// <summary>
		/// Gets the device calibration date
		/// </summary>
		public DateTime DeviceCalibrationDate { get { return _devicePartInfo.CalibrationDate; } }

		/// <summary>
		/// Gets the device firmware version
		/// </summary>
		public string DeviceFirmwareVersion { get { return _devicePartInfo.FirmwareVersion; } }

		/// <summary>
		/// Gets the cable device serial number
		/// </summary>
		public string CableSerialNumber { get { return _cablePartInfo.SerialNumber; } }

		/// <summary>
		/// Gets the cable device calibration date
		/// </summary>
		public DateTime CableCalibrationDate { get { return _cablePartInfo.CalibrationDate; } }
		#endregion append info - ro

		#region operations
		/// <summary>
		/// Sets the storing data
		/// </summary>
		/// <param name="storingMode">The storing mode</param>
		/// <param name="storingDateTime">The storing date and time</param>
		public void SetStoringData(StoringMode storingMode, DateTime storingDateTime)
		{
			// Each SetX method throws ArgumentException carrying LastError, which the matching
			// TryX method fills on failure.
			if (!TrySetStoringData(storingMode, storingDateTime))
			{
				throw new ArgumentException(LastError);
			}
		}

		/// <summary>
		/// Tries to set the storing data
		/// </summary>
		/// <param name="storingMode">The storing mode</param>
		/// <param name="storingDateTime">The storing date and time</param>
		/// <returns>True if valid</returns>
		public bool TrySetStoringData(StoringMode storingMode, DateTime storingDateTime)
		{
			if (_measurementInfo.TrySetStoringData(storingMode, storingDateTime))
			{
				return true;
			}
			// Copies the inner part's error text so callers read every failure reason from this
			// object.
			LastError = _measurementInfo.GetLastError();

			return false;
		}
		/// <summary>
		/// Sets the GPS data
		/// </summary>
		/// <param name="flag">The gps flag</param>
		/// <param name="quality">The gps quality</param>
		/// <param name="gpsFix">The gps fix</param>
		/// <param name="satellitesInUse">The number fo satellites in use</param>
		public void SetGpsData(GPSFlag flag, GPSQuality quality, GPSFixData gpsFix, Int16 satellitesInUse)
		{
			if (!TrySetGpsData(flag, quality, gpsFix, satellitesInUse))
			{
				throw new ArgumentException(LastError);
			}
		}

		/// <summary>
		/// Tries to set the GPS data
		/// </summary>
		/// <param name="flag">The gps flag</param>
		/// <param name="quality">The gps quality</param>
		/// <param name="gpsFix">The gps fix</param>
		/// <param name="satellitesInUse">The number fo satellites in use</param>
		public bool TrySetGpsData(GPSFlag flag, GPSQuality quality, GPSFixData gpsFix, Int16 satellitesInUse)
		{
			if (_gpsData.TrySetGpsData(flag, quality, gpsFix, satellitesInUse))
			{
				return true;
			}
			LastError = _gpsData.GetLastError();

			return false;
		}

		/// <summary>
		/// Sets the GPS coordinates
		/// </summary>
		/// <param name="altitude">The altitude</param>
		/// <param name="latitude">The latitude</param>
		/// <param name="longitude">The longitude</param>
		public void SetGpsCoordinates(double altitude, double latitude, double longitude)
		{
			if (!TrySetGpsCoordinates(altitude, latitude, longitude))
			{
				throw new ArgumentException(LastError);
			}
		}
		/// <summary>
		/// Tries to set the GPS coordinates
		/// </summary>
		/// <param name="altitude">The altitude</param>
		/// <param name="latitude">The latitude</param>
		/// <param name="longitude">The longitude</param>
		public bool TrySetGpsCoordinates(double altitude, double latitude, double longitude)
		{
			if (_gpsData.TrySetGpsCoordinates(altitude, latitude, longitude))
			{
				return true;
			}
			LastError = _gpsData.GetLastError();

			return false;
		}

		/// <summary>
		/// Sets the text comment
		/// </summary>
		/// <param name="text">The text</param>
		public void SetComment(string text)
		{
			if (!TrySetComment(text))
			{
				throw new ArgumentException(LastError);
			}
		}
		/// <summary>
		/// Tries to set the text comment
		/// </summary>
		/// <param name="text">The text</param>
		public bool TrySetComment(string text)
		{
			if (_measurementInfo.TrySetComment(text))
			{
				return true;
			}
			LastError = _measurementInfo.GetLastError();

			return false;
		}

		/// <summary>
		/// Sets the device data
		/// </summary>
		/// <param name="calibrationDate">The device calibration date</param>
		/// <param name="serialNumber">The serial number</param>
		/// <param name="firmwareVersion">The firmware version</param>
		public void SetDeviceData(DateTime calibrationDate, string serialNumber, string firmwareVersion)
		{
			if(!TrySetDeviceData(calibrationDate, serialNumber, firmwareVersion))
			{
				throw new ArgumentException(LastError);
			}
		}

		/// <summary>
		/// Tries to set the device data
		/// </summary>
		/// <param name="calibrationDate">The calibration date</param>
		/// <param name="serialNumber">The serial number</param>
		/// <param name="firmwareVersion">The firmware version</param>
		/// <returns>True if valid</returns>
		public bool TrySetDeviceData(DateTime calibrationDate, string serialNumber, string firmwareVersion)
		{
			// Validation is left to the device part. On failure nothing is changed here and the
			// part's error is kept in LastError.
			if(!_devicePartInfo.TrySetInfo(calibrationDate, serialNumber, firmwareVersion))
			{
				LastError = _devicePartInfo.GetLastError();

				return false;
			}
			// Keeps the serial held in the measurement info equal to the device part serial. Its
			// result is ignored, so only the device part check decides the return value.
			_measurementInfo.TrySetDeviceSerialNumber(serialNumber);

			return true;
		}

		/// <summary>
		/// Sets the cable part data
		/// </summary>
		/// <param name="calibrationDate">The calibration date</param>
		/// <param name="serialNumber">The serial number</param>
		public void SetCablePartInfo(DateTime calibrationDate, string serialNumber)
		{
			if(!TrySetCablePartInfo(calibrationDate, serialNumber))
			{
				throw new ArgumentException(LastError);
			}
		}
		/// <summary>
		/// Tries to set the cable part data
		/// </summary>
		/// <param name="calibrationDate">The calibration date</param>
		/// <param name="serialNumber">The serial number</param>
		/// <returns>True if valid</returns>
		public bool TrySetCablePartInfo(DateTime calibrationDate, string serialNumber)
		{
			// The cable and antenna parts take only a date and a serial; they hold no firmware
			// version.
			if(!_cablePartInfo.TrySetInfo(calibrationDate, serialNumber))
			{
				LastError = _cablePartInfo.GetLastError();

				return false;
			}

			return true;
		}
		#endregion operations

		#region antenna info
		
		/// <summary>
		/// Gets the antenna serial number
		/// </summary>
		/// <remarks>not part of data set</remarks>
		public string AntennaSerialNumber { get { return _antennaPartInfo.SerialNumber; } }

		/// <summary>
		/// Gets the antenna calibration date
		/// </summary>
		public DateTime AntennaCalibrationDate { get { return _antennaPartInfo.CalibrationDate; } }

		/// <summary>
		/// Sets the antenna part information
		/// </summary>
		/// <param name="aCalibrationDate">The calibration date</param>
		/// <param name="aSerialNumber">The serial number</param>
		public void SetAntennaPartInfo(DateTime aCalibrationDate, string aSerialNumber)
		{
			if(!TrySetAntennaPartInfo(aCalibrationDate, aSerialNumber))
			{
				throw new ArgumentException(LastError);
			}
		}
		/// <summary>
		/// Tries to set the antenna part information
		/// </summary>
		/// <param name="aCalibrationDate">The calibration date</param>
		/// <param name="aSerialNumber">The serial number</param>
		/// <returns>True if valid</returns>
		public bool TrySetAntennaPartInfo(DateTime aCalibrationDate, string aSerialNumber)
		{
			if(!_antennaPartInfo.TrySetInfo(aCalibrationDate, aSerialNumber))
			{
				LastError = _antennaPartInfo.GetLastError();
				return false;
			}

			return true;
		}
		#endregion autenna info

		#region tree elements

		/// <summary>
		/// Gets the GPS data
		/// </summary>
		public IGpsData GpsData
		{
			get
			{
				return _gpsData;
			}
		}

		/// <summary>
		/// Gets the device part information
		/// </summary>
		public IDevicePartInfoAlritra DevicePartInfo
		{
			get
			{
				return _devicePartInfo;
			}
		}

		/// <summary>
		/// Gets the cable part information
		/// </summary>
		public IDevicePartInfoAlritra CablePartInfo
		{
			get
			{
				return _cablePartInfo;
			}
		}

		/// <summary>
		/// Gets the measurement informations
		/// </summary>
		public IMeasurementInfoAlritra MeasurementInfo
		{
			get
			{
				return _measurementInfo;
			}
		}

		/// <summary>
		/// Gets the antenna part information
		/// </summary>
		public IDevicePartInfoAlritra AntennaPartInfo
		{
			get
			{
				// The field is already of type IDevicePartInfoAlritra, so this cast always gives the
				// same reference.
				return _antennaPartInfo as
					IDevicePartInfoAlritra;
			}
		}
		#endregion tree elements

		#region miscellaneous

		/// <summary>
		/// Clones this instance
		/// </summary>
		public object Clone()
		{
			// The constructor builds default parts that are replaced just below. It still runs
			// SetDeviceData, so it throws if the current serial is no longer accepted.
			MeasurementGeneral clonedItem = new MeasurementGeneral(
				Info,DeviceSerialNumber,Type);
			clonedItem.DataSetId = DataSetId;
			clonedItem.DataSetOverdriven = DataSetOverdriven;
            // Assumes the measurement info is a MeasurementInfoAlritra; any other implementation makes
            // mpg null and the next line throws NullReferenceException.
            MeasurementInfoAlritra mpg = _measurementInfo as MeasurementInfoAlritra;
			clonedItem._measurementInfo = mpg.Clone() as
				IMeasurementInfoInternal;
			clonedItem._gpsData = _gpsData.Clone() as IGpsData;
			// Each part is cloned on its own, so the copy shares no mutable state with the source.
			clonedItem._antennaPartInfo = _antennaPartInfo.Clone() as
				IDevicePartInfoAlritra;
			clonedItem._devicePartInfo = _devicePartInfo.Clone() as
				IExtendedDevicePartInfo;
			clonedItem._cablePartInfo = _cablePartInfo.Clone() as
				IDevicePartInfoAlritra;

			return clonedItem;
		}

		/// <summary>
		/// Equals overload for interface IMeasurementGeneral
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(IMeasurementGeneral other)
		{
			if (other == null)
			{
				return false;
			}
			// Compares the cheap value fields first. Other is accepted only if it is also an
			// IMeasurementGeneralInternal, so its parts can be compared one by one.
			if (other.DataSetId != DataSetId)
			{
				return false;
			}
			if (other.DataSetOverdriven != DataSetOverdriven)
			{
				return false;
			}
			IMeasurementGeneralInternal theOther =
				other as IMeasurementGeneralInternal;
			if(theOther == null)
			{
				return false;
			}
			// Each comparison calls Equals on the other object's part, so the result depends on
			// that part's own Equals.
			if (!theOther.MeasurementInfo.Equals(_measurementInfo))
			{
				return false;
			}
			if (!theOther.GpsData.Equals(_gpsData))
			{
				return false;
			}
			if (!theOther.DevicePartInfo.Equals(_devicePartInfo))
			{
				return false;
			}
			if (!theOther.AntennaPartInfo.Equals(_antennaPartInfo))
			{
				return false;
			}
			if (!theOther.CablePartInfo.Equals(_cablePartInfo))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Equals overload for interface IGpsData
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(IGpsData other)
		{
			if(other == null)
			{
				return false;
			}

			// Compares only the GPS part, so two measurements with the same position count as
			// equal here even if everything else differs.
			return other.Equals(_gpsData);
		}
		#endregion miscellaneous

		#region INumberSubIndices

		/// <summary>
		/// Gets/sets the number of subindices
		/// </summary>
		public int NumberSubindices
		{
			get
			{
				return _measurementInfo.NumberSubindices;
			}
			set
			{
				_measurementInfo.NumberSubindices = value;
			}
		}

		/// <summary>
		/// Sets the value of the number of subindices to 0
		/// </summary>
		/// <remarks>
		/// Used for database PortMemory</remarks>
		public int NumberSubindicesIsZero
		{
			set
			{
				// Whatever value is assigned is ignored; any assignment resets the count to 0.
				_measurementInfo.NumberSubindices = 0;
			}
		}
		#endregion

		#region IIndexInfo

		/// <summary>
		/// Changes the index
		/// </summary>
		/// <param name="info"></param>
		public void ChangeIndex(IndexInfoAlritra info)
		{
			if (!TryChangeIndex(info))
			{
				throw new ArgumentException(GetLastError());
			}
		}

		/// <summary>
		/// Tries to change the index
		/// </summary>
		/// <param name="info"></param>
		/// <returns></returns>
		public bool TryChangeIndex(IndexInfoAlritra info)
		{
			if (_measurementInfo.TryChangeIndex(info))
			{
				return true;
			}
			LastError = _measurementInfo.GetLastError();

			return false;
		}
		#endregion

		#region IDevice Info

		/// <summary>
		/// Sets the device serial number
		/// </summary>
		/// <param name="serialNumber">the serial number </param>
		public void SetDeviceSerialNumber(string serialNumber)
		{
			if(!TrySetDeviceSerialNumber(serialNumber))
			{
				throw new ArgumentException(GetLastError());
			}
		}

		/// <summary>
		/// Tries to set the device serial number
		/// </summary>
		/// <param name="serialNumber">the serial number </param>
		/// <returns></returns>
		public bool TrySetDeviceSerialNumber(string serialNumber)
		{
			// Reuses the current calibration date and firmware so only the serial changes. On
			// failure LastError is already filled by TrySetDeviceData.
			if(!TrySetDeviceData(DeviceCalibrationDate, serialNumber, DeviceFirmwareVersion))
			{
				return false;
			}
			// Repeats the serial update that TrySetDeviceData has already done; doing it twice
			// leaves the same result.
			_measurementInfo.TrySetDeviceSerialNumber(serialNumber);

			return true;
		}
		#endregion

		/// <summary>
		/// Sets the number of subindices
		/// </summary>
		/// <param name="number"></param>
		public void SetNumberSubindices(int number)
		{
			// Not wrapped in a TrySet; any validation or exception comes from the measurement info
			// itself.
			_measurementInfo.SetNumberSubindices(number);
		}

		/// <summary>
		/// Returns whether objects are equal
		/// </summary>
		/// <param name="other">Object to compare to</param>
		/// <returns><c>true</c> for equal objects, <c>false</c> otherwise.</returns>
		public bool Equals(IMeasurementInfoAlritra other)
		{
			// Throws NullReferenceException when other is null, unlike the other Equals overloads
			// here.
			return other.Equals(_measurementInfo);
		}
	}

	#region format provider

	/// <summary>
	/// Provides a number format provider to ease the number transformation
	/// </summary>
	internal static class DatabaseBaseVersion1FormatProviders
	{
		#region formats

		/// <summary>
		/// Number format provider to convert string to decimal number independent from language
		/// with comma as decimal separator and dot as grouping separator
		/// </summary>
		public static IFormatProvider NumberFormatProvider
		{
			get
			{
				// The false argument turns off user overrides, so the result does not depend on
				// the settings of the machine. A new instance is built on every get, so callers
				// may change it without affecting each other.
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US", false);
				// The decimal separator is a comma and the group separator a dot, so "1.234,5"
				// parses as 1234.5 whatever the current culture.
				ci.NumberFormat.NumberDecimalSeparator = ",";
				ci.NumberFormat.NumberGroupSeparator = ".";
				return ci.NumberFormat;
			}
		}

        /// <summary>
		/// Number parse style to convert string to decimal number independent from language
		/// </summary>
		public static System.Globalization.NumberStyles NumberStyle
		{
			get
			{
		        // Thousands grouping and exponents are not allowed. A sign may lead or trail and
		        // parentheses mean negative, so "(2,5)" parses as -2.5.
		        System.Globalization.NumberStyles nsStyle = 
                   System.Globalization.NumberStyles.AllowDecimalPoint |
		           System.Globalization.NumberStyles.AllowTrailingSign |
		           System.Globalization.NumberStyles.AllowLeadingSign | 
		           System.Globalization.NumberStyles.AllowParentheses |
		           System.Globalization.NumberStyles.AllowTrailingWhite |
		           System.Globalization.NumberStyles.AllowLeadingWhite; 
                
				return nsStyle;
			}
		}

		#endregion formats
	}
	#endregion
}
