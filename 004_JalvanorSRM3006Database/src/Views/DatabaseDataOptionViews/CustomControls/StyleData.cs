/*
 * Exposes trace and signal display settings from the object model's view options to an options
 * view, and writes edits back into them. Both setters refuse any edit that would hide every trace,
 * or every signal. They do this by combining the proposed visibility with the current visibility
 * of all other entries. The four text properties all return empty strings, and only their
 * attribute display-name keys differ. The two availability flags derive from the display mode and
 * the measurement type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using SRMUserControls;
using Jalvanor.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Library.Config;
using Jalvanor.SRM3006.Model_V1;

namespace Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.CustomControls
{
    public class StyleData : GlobalizedObject, IStyleData
    {
         /// <summary>
        /// Holds the ObjectModel for realtime DB Access
        /// </summary>
        private IObjectModelService _objectModelInstance;

        public StyleData(IObjectModelService aObjectModelInstance)
        {
            _objectModelInstance = aObjectModelInstance;
        }

        [GlobalizedProperty(
            DisplayName = "ID_StyleTitle"
            )
        ]
        public string StyleTitle
        {
            get { return string.Empty;}
        }

        [GlobalizedProperty(
            DisplayName = "ID_StyleTraceName"
            )
        ]
        public string TraceNameText
        {
            get { return string.Empty; }
        }

        [GlobalizedProperty(
            DisplayName = "ID_SignalsUsed"
            )
        ]
        public string SignalNameText
        {
            get { return string.Empty; }
        }

        [GlobalizedProperty(
            DisplayName = "ID_TraceVisible"
            )
        ]
        public string TraceVisibleText
        {
            get { return string.Empty; }
        }


        /// <summary>
        /// Scans ResultTypeAttributes and uses the proposed visibility for the edited trace type
        /// and the stored visibility for all others. Example: A is visible and B is hidden. Hiding
        /// A yields false, so nothing is written and false is returned. Showing B yields true, so
        /// the edit is applied. The trace type must be a key of the dictionary, or the lookup below
        /// throws once a visible trace is found.
        /// </summary>
        public bool SetAttributes(ITraceAttributesModel aTraceAttributes)
		{
			//at least one trace shall stay visible
			bool bFoundVisibleTrace = false; // SUPPOSE there is no visible trace
			Dictionary<TraceTypes, ITraceAttributesModel> tta = _objectModelInstance.ViewOptions.ResultTypeAttributes;

			foreach (TraceTypes type in tta.Keys)
			{
				if (type != aTraceAttributes.TraceType)
				{
					bFoundVisibleTrace = bFoundVisibleTrace || tta[type].Visible;
				}
				else
				{
					bFoundVisibleTrace = bFoundVisibleTrace || aTraceAttributes.Visible;
				}

			}
			if (bFoundVisibleTrace)
			{
				// Only visibility, line width and color are copied onto the stored entry, and the
				// passed object itself is not kept.
				ITraceAttributesModel tta2 = _objectModelInstance.ViewOptions.ResultTypeAttributes[aTraceAttributes.TraceType];

				tta2.Visible = aTraceAttributes.Visible;
				tta2.LineWidth = aTraceAttributes.LineWidth;
				tta2.ColorAsString = aTraceAttributes.ColorAsString;
			}
			
			return bFoundVisibleTrace;
		}

		/// <summary>
		/// Uses the same rule as SetAttributes, but checks signals. The trace type is mapped to its
		/// signal type first, and only visibility is copied back.
		/// </summary>
		public bool SetSignalAttributes(ITraceAttributesModel aTraceAttributes)
		{
			bool bFoundVisibleTrace = false;
			SignalTypes st = SignalTypeAccess.GetSignalType(aTraceAttributes.TraceType);

			Dictionary<SignalTypes, ITraceAttributesModel> sta = _objectModelInstance.ViewOptions.SignalAttributes;
			foreach (SignalTypes type in sta.Keys)
			{
				if (type != st)
				{
					bFoundVisibleTrace = bFoundVisibleTrace || sta[type].Visible;
				}
				else
				{
					bFoundVisibleTrace = bFoundVisibleTrace || aTraceAttributes.Visible;
				}
			}
			if (bFoundVisibleTrace)
			{
				ITraceAttributesModel tta = _objectModelInstance.ViewOptions.SignalAttributes[st];
				tta.Visible = aTraceAttributes.Visible;
			}
			return bFoundVisibleTrace;
		}
		 public Dictionary<TraceTypes, ITraceAttributesModel> TraceAttributes
		{
			get { return _objectModelInstance.ViewOptions.TraceAttributes; }
		}


        [GlobalizedProperty(
            DisplayName = "ID_StyleTraceWidth"
            )
        ]
        public bool TraceWidthAvailable
        {
            get 
            {
                // Width can be edited only when color can (graphical mode), a display frame exists
                // and it is a Spectrum or Scope measurement. The null check guards the Type reads.
                return TraceColorAvailable && _objectModelInstance.DisplayViewFrameInfo != null &&
                    (
                        _objectModelInstance.DisplayViewFrameInfo.Type == MeasurementType.Spectrum ||
                        _objectModelInstance.DisplayViewFrameInfo.Type == MeasurementType.Scope
                    );
            }
        }


        [GlobalizedProperty(
            DisplayName = "ID_StyleTraceColor"
            )
        ]
        public bool TraceColorAvailable
        {
            // Color is available only while data is displayed graphically.
            get { return _objectModelInstance.ViewOptions.DataDisplayMode == Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces.DisplayMode.Graphical; }
        }

		public Dictionary<TraceTypes, ITraceAttributesModel> ResultTypeAttributes
		{
			get { return _objectModelInstance.ViewOptions.ResultTypeAttributes; }
		}

		public Dictionary<SignalTypes, ITraceAttributesModel> SignalAttributes
		{
			get { return _objectModelInstance.ViewOptions.SignalAttributes; }
		}
    }
}
