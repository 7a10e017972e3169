using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.Database.Views.RegistersView.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.DataAccess {
   /// <summary>
   /// Class, which provides the information, which should be displayed in the info header.
   /// </summary>
   public class InfoHeaderData : SRMUserControls.GlobalizedObject, IInfoHeaderData {
      /// <summary>
      /// Every property reads through this service on each get, so the header shows the current
      /// ObjectModel state rather than a copy made at construction.
      /// </summary>
      private IObjectModelService _objectModelInstance;

      /// <summary>
      /// Constructor with instances to provide a possibility to store information in ObjectModel.
      /// </summary>
      /// <param name="aObjectModelInstance">Instance for the direct storage in ObjectModel</param>
      public InfoHeaderData(IObjectModelService aObjectModelInstance) {
         _objectModelInstance = aObjectModelInstance;
      }

      #region IInfoHeaderData Member

      /// <summary>
      /// Model name of instrument.
      /// </summary>
      [SRMUserControls.GlobalizedPropertyAttribute(DisplayName = "ID_DeviceMemoryModelName")]
      public string Model {
         // DeviceInfo is cast to IDevicePartInfo to reach Name; a DeviceInfo without that
         // interface throws InvalidCastException, and a null anywhere in the chain throws
         // NullReferenceException.
         get { return ((IDevicePartInfo)_objectModelInstance.MeasurementFrame.MeasurementFrameInfo.DeviceInfo).Name; }
      }

      /// <summary>
      /// Serial number of instrument.
      /// </summary>
      [SRMUserControls.GlobalizedPropertyAttribute(DisplayName = "ID_SerialNr")]
      public string SerialNr {
         // Same cast and chain as Model, with the same exceptions.
         get { return ((IDevicePartInfo)_objectModelInstance.MeasurementFrame.MeasurementFrameInfo.DeviceInfo).SerialNumber; }
      }

      /// <summary>
      /// Name of the selected antenna.
      /// </summary>
      [SRMUserControls.GlobalizedPropertyAttribute(DisplayName = "ID_AntennaText")]
      public String AntennaName {
         // Antenna, cable, service table and standard names are passed through as the model
         // provides them; nothing is formatted or defaulted here.
         get { return _objectModelInstance.ModelDataAsStrings.AntennaName; }
      }

      /// <summary>
      /// Name of the selected cable.
      /// </summary>
      [SRMUserControls.GlobalizedPropertyAttribute(DisplayName = "ID_TypeCable")]
      public String CableName {
         get { return _objectModelInstance.ModelDataAsStrings.CableName; }
      }

      /// <summary>
      /// Name of the selected service.
      /// </summary>
      [SRMUserControls.GlobalizedPropertyAttribute(DisplayName = "ID_ServiceTextLabel")]
      public String ServiceTableName {
         get { return _objectModelInstance.ModelDataAsStrings.ServiceTableName; }
      }

      /// <summary>
      /// Name of the selected standard.
      /// </summary>
      [SRMUserControls.GlobalizedPropertyAttribute(DisplayName = "ID_StandardText")]
      public String StandardName {
         get { return _objectModelInstance.ModelDataAsStrings.StandardName; }
      }

      /// <summary>
      /// Text "meter".
      /// </summary>
      public String MeterText {
         // MeterText and ConfigurationText have no GlobalizedProperty attribute, so they get no
         // localized display name; the text is looked up by ID on every get, so a language change
         // shows at the next read.
         get { return LanguagePicker.Instance.GetValueForID("ID_Meter"); }
      }

      /// <summary>
      /// Text "Instrument configuration:".
      /// </summary>
      public String ConfigurationText {
         get { return LanguagePicker.Instance.GetValueForID("ID_ConfigurationText"); }
      }

      #endregion
   }
}
