/*
 * Supplies the label and value strings for a small grid of measurement parameters shown in a
 * footer, choosing each cell's content by the measurement type in the current sub-measurement's
 * dataset header. Each cell is a pair: a ParameterXYText property returns a localized label ending
 * in a colon, and a ParameterXY property returns the matching value; both switch on the same
 * measurement type, so a change to one must be mirrored in the other. Most values are strings read
 * from ModelDataAsStrings after casting it to the general-info class for that type. Others are
 * built from the type's setup object: power correction, VBW mode, noise suppression, averaging
 * method and the scope trigger data. Nothing is cached; every read queries the service given to
 * the constructor and LanguagePicker again, and Unknown or unlisted types give empty strings.
 */
using System;

using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services;
using Jalvanor.SRM3006.ObjectModel.Helpers;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.Database.Services;



namespace Jalvanor.SRM3006.Database.Views.RegistersView.DataAccess
{
    /// <summary>
    /// Every public member is a get-only property computed at read time from the service, so
    /// results follow the service's current sub-measurement and model data; the instance keeps no
    /// copy of either.
    /// </summary>
    public class ParameterFooterData : Interfaces.IParameterFooterData
    {
        /// <summary>
        /// The object model service is the single source for the measurement type that selects
        /// every branch, for the display strings in ModelDataAsStrings and for the per-type setup
        /// objects (SubMeasurementSpectrum, SubMeasurementScope and so on).
        /// </summary>
        private Jalvanor.SRM3006.ObjectModel.Services.Interfaces.IObjectModelService _objectModelInstance;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aObjectModelInstance">Object model service</param>
        public ParameterFooterData(Jalvanor.SRM3006.ObjectModel.Services.Interfaces.IObjectModelService aObjectModelInstance)
        {
            // Stored as given with no null check. Every public property dereferences it and its
            // SubMeasurement.DatasetHeader on each read, so a null service only shows up later as
            // a NullReferenceException on the first property access.
            _objectModelInstance = aObjectModelInstance;
        }

        /// <summary>
        /// Get number of rows to show in the footer block
        /// </summary>
        public int NumberOfRows
        {
            get
            {
                // Two rows is the default for Spectrum, Safety, SafetyCon, Umts, LevelRecorder,
                // Unknown and any enum value not listed.
                int numberOfRows = 2;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    // Three rows for these four types. Scope, Lte and LteTDD are the only types
                    // for which some ParameterX3 property (Parameter23, Parameter33, Parameter43)
                    // can be non-empty. N5G also gets three rows, although every X3 property
                    // returns an empty string for it.
                    case MeasurementType.Scope:
                    case MeasurementType.Lte:
                    case MeasurementType.LteTDD:
                    case MeasurementType.N5G:
                        {
                            numberOfRows = 3;
                        }
                        break;

                    case MeasurementType.LevelRecorder:
                    case MeasurementType.Unknown:
                    case MeasurementType.Spectrum:
                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                    case MeasurementType.Umts:
                    default:
                        break;
                }

                return numberOfRows;
            }
        }

        /// <summary>
        /// Get Parameter 1-1 label text
        /// </summary>
        public string Parameter11Text
        {
            get
            {
                // Starts empty, so an enum value not named in the switch falls to default and
                // returns no label; Unknown sets the same empty string explicitly.
                string text = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    // Spectrum labels this cell with the frequency-minimum text, the two Safety
                    // types with the measurement-range text, and the six remaining known types
                    // with the centre-frequency text. Parameter11 must return the matching value
                    // for each group.
                    case MeasurementType.Spectrum:
                        text = Fstart;
                        break;

                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                        text = Measrange;
                        break;

                    case MeasurementType.LevelRecorder:
                    case MeasurementType.Scope:
                    case MeasurementType.Umts:
                    case MeasurementType.Lte:
                    case MeasurementType.LteTDD:
                    case MeasurementType.N5G:
                        text = Fcent;
                        break;

                    case MeasurementType.Unknown:
                        text = string.Empty;
                        break;

                    default:
                        break;
                }

                return text;
            }
        }

        /// <summary>
        /// Get Parameter 1-1 value
        /// </summary>
        public string Parameter11
        {
            get
            {
                // Same pattern as the label property: empty for Unknown and for any type the
                // switch does not name.
                string value = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Spectrum:
                        // Each branch casts ModelDataAsStrings with 'as' to the general-info class
                        // of its measurement type. If the object held is of another class, the
                        // cast yields null and reading the member throws NullReferenceException,
                        // so the model data and DatasetHeader.MeasurementType must agree before
                        // any value property is read.
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.SpectrumGeneralInfo).FMin;
                        break;

                    case MeasurementType.Safety:
                        // Safety and SafetyCon share one label case in Parameter11Text but need
                        // separate value cases, because each has its own general-info class.
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.SafetyEvaluationGeneralInfo).MeasurementRange;
                        break;

                    case MeasurementType.SafetyCon:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.SafetyEvaluationCondensedGeneralInfo).MeasurementRange;
                        break;

                    case MeasurementType.LevelRecorder:
                        // LevelRecorder, Umts, Lte, LteTDD, N5G and Scope all show Fcent under the
                        // centre-frequency label, each read through its own general-info class.
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.LevelGeneralInfo).Fcent;
                        break;

                    case MeasurementType.Umts:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.UmtsGeneralInfo).Fcent;
                        break;
                    case MeasurementType.Lte:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.LteGeneralInfo).Fcent;
                        break;

                    case MeasurementType.LteTDD:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.LteTDDGeneralInfo).Fcent;
                        break;
                    case MeasurementType.N5G:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.N5GGeneralInfo).Fcent;
                        break;
                    case MeasurementType.Scope:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.ScopeGeneralInfo).Fcent;
                        break;

                    case MeasurementType.Unknown:
                        value = string.Empty;
                        break;

                    default:
                        break;
                }

                return value;
            }
        }

        /// <summary>
        /// Get Parameter 1-2 label text
        /// </summary>
        public string Parameter12Text
        {
            get
            {
                string text = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.LevelRecorder:
                    case MeasurementType.Scope:
                    case MeasurementType.Spectrum:
                    case MeasurementType.Umts:
                    case MeasurementType.Lte:
                    case MeasurementType.LteTDD:
                    case MeasurementType.N5G:
                        // Each type whose first cell holds a frequency gets the measurement-range
                        // label here. The Safety types already show the range in the first cell,
                        // so this cell stays empty for them.
                        text = Measrange;
                        break;

                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                    case MeasurementType.Unknown:
                        text = string.Empty;
                        break;

                    default:
                        break;
                }

                return text;
            }
        }

        /// <summary>
        /// Get Parameter 1-2 value
        /// </summary>
        public string Parameter12
        {
            get
            {
                string value = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.LevelRecorder:
                    case MeasurementType.Scope:
                    case MeasurementType.Spectrum:
                    case MeasurementType.Umts:
                    case MeasurementType.Lte:
                    case MeasurementType.LteTDD:
                    case MeasurementType.N5G:
                        // Read from ModelDataAsStrings directly with no cast, so it works for all
                        // seven listed types without knowing their general-info class. Even so,
                        // the service must still hold model data, or the member access throws.
                        value = _objectModelInstance.ModelDataAsStrings.MeasurementRange;
                        break;

                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                    case MeasurementType.Unknown:
                        value = string.Empty;
                        break;

                    default:
                        break;
                }

                return value;
            }

        }

        /// <summary>
        /// Get Parameter 1-3 label text
        /// </summary>
        public string Parameter13Text
        {
            get
            {
                string text = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Spectrum:
                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                    case MeasurementType.LevelRecorder:
                    case MeasurementType.Unknown:
                    case MeasurementType.Scope:
                    case MeasurementType.Umts:
                    case MeasurementType.Lte:
                    case MeasurementType.LteTDD:
                    case MeasurementType.N5G:
                    default:
                        // Every case, default included, yields an empty label, so this cell has no
                        // label text for any measurement type.
                        text = string.Empty;
                        break;
                }

                return text;
            }
        }

        /// <summary>
        /// Get Parameter 1-3 value
        /// </summary>
        public string Parameter13
        {
            get
            {
                string value = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Spectrum:
                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                    case MeasurementType.LevelRecorder:
                    case MeasurementType.Unknown:
                    case MeasurementType.Scope:
                    case MeasurementType.Umts:
                    case MeasurementType.Lte:
                    case MeasurementType.LteTDD:
                    case MeasurementType.N5G:
                    default:
                        // Like its label, this value is empty for every measurement type.
                        value = string.Empty;
                        break;
                }

                return value;
            }

        }

        /// <summary>
        /// Get Parameter 2-1 label text
        /// </summary>
        public string Parameter21Text
        {
            get
            {
                string text = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Spectrum:
                        // Label choices in this cell: Spectrum the frequency-maximum text, Safety
                        // types and LevelRecorder the RBW text, Umts an extrapolation label, Lte
                        // and LteTDD the CBW text, N5G the SCS text, and Scope the time-resolution
                        // text.
                        text = Fstop;
                        break;

                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                        text = RBW;
                        break;

                    case MeasurementType.Umts:
                        // extrfact chooses between two label texts depending on whether UMTS power
                        // correction is on. This matches Parameter21, which shows the factor or
                        // Off under it.
                        text = extrfact;
                        break;

                    case MeasurementType.Lte:
                    case MeasurementType.LteTDD:
                        text = CBW;
                        break;
                    case MeasurementType.N5G:
                        text = SCS;
                        break;

                    case MeasurementType.Scope:
                        text = timeres;
                        break;

                    case MeasurementType.LevelRecorder:
                        text = RBW;
                        break;

                    case MeasurementType.Unknown:
                        text = string.Empty;
                        break;

                    default:
                        break;
                }

                return text;
            }
        }

        /// <summary>
        /// Get Parameter 2-1 value
        /// </summary>
        public string Parameter21
        {
            get
            {
                string value = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Spectrum:
                        // Spectrum pairs the frequency-maximum label with FMax from its general
                        // info, mirroring FMin in Parameter11.
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.SpectrumGeneralInfo).FMax;
                        break;

                    case MeasurementType.Safety:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.SafetyEvaluationGeneralInfo).Rbw;
                        break;

                    case MeasurementType.SafetyCon:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.SafetyEvaluationCondensedGeneralInfo).Rbw;
                        break;

                    case MeasurementType.Umts:
                        // Umts takes its value from the setup's power correction rather than from
                        // general info. When correction is on, the float factor is formatted;
                        // otherwise the localized Off text is shown.
                        if (_objectModelInstance.SubMeasurementUmts.SetupUmts.PowerCorrection.isCorrectionOn)
                        {
                            float data = _objectModelInstance.SubMeasurementUmts.SetupUmts.PowerCorrection.CorrectionFactor;
                            // The spaces in the custom format are literal characters. They are
                            // still emitted when the digits around them are absent, so a small
                            // factor such as 2.5 comes out with padding that Trim strips to "2.5".
                            // A larger one such as 1234.5 is grouped as "1 234.5". The '.' stands
                            // for the current culture's decimal separator.
                            value = data.ToString("### ##0.### ###").Trim();
                        }
                        else
                        {
                            // ID_Off is the localized text this class uses in every branch where a
                            // switchable setting (power correction, VBW, noise suppression) is
                            // disabled.
                            value = LanguagePicker.Instance.GetValueForID("ID_Off");
                        }
                        break;

                    case MeasurementType.Lte:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.LteGeneralInfo).Rbw;
                        break;

                    case MeasurementType.LteTDD:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.LteTDDGeneralInfo).Rbw;
                        break;
                    case MeasurementType.N5G:
                        // N5G shows its Scs general-info string under the SCS label.
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.N5GGeneralInfo).Scs;
                        break;

                    case MeasurementType.Scope:
                        // Scope's value comes from the scope setup's trigger data, not from
                        // general info, and is formatted by JalvanorConverter.FormatToTime.
                        value = timeResolutionValue;
                        break;

                    case MeasurementType.LevelRecorder:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.LevelGeneralInfo).Rbw;
                        break;

                    case MeasurementType.Unknown:
                        value = string.Empty;
                        break;

                    default:
                        break;
                }

                return value;
            }
        }

        /// <summary>
        /// Get Parameter 2-2 label text
        /// </summary>
        public string Parameter22Text
        {
            get
            {
                string text = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Scope:
                        text = RBW;
                        break;
                    case MeasurementType.Spectrum:
                        // Spectrum shows its sweep time in this cell. For most other types the
                        // sweep time sits in the first column of the third group (Parameter31),
                        // where Spectrum puts RBW instead.
                        text = sweeptime;
                        break;

                    // Safety and SafetyCon have no statements of their own. They share the Umts
                    // case, so all three get an empty label.
                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:

                    case MeasurementType.Umts:
                        text = string.Empty;
                        break;

                    case MeasurementType.Lte:
                        // Lte and LteTDD each check their own sub-measurement's power correction
                        // when choosing the label, which is why each has a separate helper
                        // property.
                        text = extrfactLte;
                        break;

                    case MeasurementType.LteTDD:
                        text = extrfactLteTDD;
                        break;
                    case MeasurementType.N5G:
                        text = string.Empty;
                        break;
                    case MeasurementType.LevelRecorder:
                        text = VBW;
                        break;

                    case MeasurementType.Unknown:
                        text = string.Empty;
                        break;

                    default:
                        break;
                }

                return text;
            }
        }

        /// <summary>
        /// Get Parameter 2-2 value
        /// </summary>
        public string Parameter22
        {
            get
            {
                string value = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Scope:
                        // Scope shows its Rbw here under the RBW label, since its first-column
                        // cell holds the time resolution.
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.ScopeGeneralInfo).Rbw;
                        break;

                    case MeasurementType.Spectrum:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.SpectrumGeneralInfo).SweepTime;
                        break;

                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                    case MeasurementType.Umts:
                    case MeasurementType.N5G:
                        value = string.Empty;
                        break;

                    case MeasurementType.Lte:
                        // Lte mirrors the Umts branch of Parameter21: the formatted correction
                        // factor when power correction is on, Off otherwise. The same
                        // literal-space format and Trim apply.
                        if (_objectModelInstance.SubMeasurementLte.SetupLte.PowerCorrection.isCorrectionOn)
                        {
                            float data = _objectModelInstance.SubMeasurementLte.SetupLte.PowerCorrection.CorrectionFactor;
                            value = data.ToString("### ##0.### ###").Trim();
                        }
                        else
                        {
                            value = LanguagePicker.Instance.GetValueForID("ID_Off");
                        }
                        break;

                    case MeasurementType.LteTDD:
                        if (_objectModelInstance.SubMeasurementLteTDD.SetupLte.PowerCorrection.isCorrectionOn)
                        {
                            // The result is the same as in the Lte branch, written without the
                            // intermediate float. The LteTDD setup is reached through a member
                            // named SetupLte.
                            value = _objectModelInstance.SubMeasurementLteTDD.SetupLte.PowerCorrection.CorrectionFactor.ToString("### ##0.### ###").Trim();
                        }
                        else
                        {
                            value = LanguagePicker.Instance.GetValueForID("ID_Off");
                        }
                        break;

                    case MeasurementType.LevelRecorder:
                        // LevelRecorder shows the Vbw general-info string only when VbwMode is On.
                        // Any other VbwMode value shows Off instead.
                        if (_objectModelInstance.SubMeasurementLevelRecorder.SetupLevelRecorder.VbwMode == VbwMode.On)
                        {
                            value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.LevelGeneralInfo).Vbw;
                        }
                        else
                        {
                            value = LanguagePicker.Instance.GetValueForID("ID_Off");
                        }
                        break;

                    case MeasurementType.Unknown:
                        value = string.Empty;
                        break;

                    default:
                        break;
                }

                return value;
            }
        }

        /// <summary>
        /// Get Parameter 2-3 label text
        /// </summary>
        public string Parameter23Text
        {
            get
            {
                string text = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Scope:
                        text = VBW;
                        break;
                    case MeasurementType.Lte:
                    case MeasurementType.LteTDD:
                        // The cell-sync label is looked up inline rather than through a helper
                        // property, with the same trailing colon the helpers append.
                        text = LanguagePicker.Instance.GetValueForID("ID_CellSyncShort") + ":";
                        break;

                    case MeasurementType.Spectrum:
                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:

                    case MeasurementType.Umts:
                    case MeasurementType.LevelRecorder:
                    case MeasurementType.Unknown:
                    case MeasurementType.N5G:
                        text = string.Empty;
                        break;

                    default:
                        break;
                }

                return text;
            }
        }

        /// <summary>
        /// Get Parameter 2-3 value
        /// </summary>
        public string Parameter23
        {
            get
            {
                string value = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Scope:
                        // Scope follows the same rule as LevelRecorder in Parameter22: the Vbw
                        // string only when VbwMode is On, Off otherwise.
                        if (_objectModelInstance.SubMeasurementScope.SetupScope.VbwMode == VbwMode.On)
                        {
                            value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.ScopeGeneralInfo).Vbw;
                        }
                        else
                        {
                            value = LanguagePicker.Instance.GetValueForID("ID_Off");
                        }
                        break;

                    case MeasurementType.Lte:
                        // Lte and LteTDD show their CellSync general-info strings, each through
                        // its own general-info class.
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.LteGeneralInfo).CellSync;
                        break;

                    case MeasurementType.LteTDD:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.LteTDDGeneralInfo).CellSync;
                        break;

                    case MeasurementType.Spectrum:
                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                    case MeasurementType.Umts:
                    case MeasurementType.LevelRecorder:
                    case MeasurementType.Unknown:
                    case MeasurementType.N5G:
                        value = string.Empty;
                        break;

                    default:
                        break;
                }

                return value;
            }

        }

        /// <summary>
        /// Get Parameter 3-1 label text
        /// </summary>
        public string Parameter31Text
        {
            get
            {
                string text = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Spectrum:
                        // Spectrum puts its RBW label here; its sweep time is in Parameter22Text.
                        text = RBW;
                        break;

                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                    case MeasurementType.Scope:
                    case MeasurementType.Umts:
                    case MeasurementType.Lte:
                    case MeasurementType.LteTDD:
                    case MeasurementType.N5G:
                        // For these seven types this cell is the sweep-time cell. Scope shows its
                        // time span as the value under this label.
                        text = sweeptime;
                        break;

                    case MeasurementType.LevelRecorder:
                        // LevelRecorder uses the noise label here. Its wording depends on whether
                        // LevelRecorder noise suppression is on.
                        text = noisesupr;
                        break;

                    case MeasurementType.Unknown:
                        text = string.Empty;
                        break;

                    default:
                        break;
                }

                return text;
            }
        }

        /// <summary>
        /// Get Parameter 3-1 value
        /// </summary>
        public string Parameter31
        {
            get
            {
                string value = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Spectrum:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.SpectrumGeneralInfo).Rbw;
                        break;

                    case MeasurementType.Safety:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.SafetyEvaluationGeneralInfo).SweepTime;
                        break;

                    case MeasurementType.SafetyCon:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.SafetyEvaluationCondensedGeneralInfo).SweepTime;
                        break;

                    case MeasurementType.Lte:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.LteGeneralInfo).SweepTime;
                        break;

                    case MeasurementType.LteTDD:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.LteTDDGeneralInfo).SweepTime;
                        break;
                    case MeasurementType.N5G:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.N5GGeneralInfo).SweepTime;
                        break;
                    case MeasurementType.Umts:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.UmtsGeneralInfo).SweepTime;
                        break;

                    case MeasurementType.Scope:
                        // Scope shows the trigger data's TimeSpan, formatted by FormatToTime, in
                        // the sweep-time cell.
                        value = timeSpanValue;
                        break;

                    case MeasurementType.LevelRecorder:
                        // LevelRecorder shows the noise-suppression ratio, or Off, from
                        // noisesuprValue, matching the noisesupr label above.
                        value = noisesuprValue;
                        break;

                    case MeasurementType.Unknown:
                        value = string.Empty;
                        break;

                    default:
                        break;
                }

                return value;
            }
        }

        /// <summary>
        /// Get Parameter 3-2 label text
        /// </summary>
        public string Parameter32Text
        {
            get
            {
                string text = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Spectrum:
                        text = VBW;
                        break;

                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                    case MeasurementType.Umts:
                    case MeasurementType.Lte:
                    case MeasurementType.LteTDD:
                    case MeasurementType.N5G:
                        // Noise label for the Safety, Umts and LTE-family types. Its wording
                        // switches with each type's own noise-suppression flag.
                        text = noisesupr;
                        break;

                    case MeasurementType.Scope:
                        {
                            // Edge is shown only for SINGLE and MULTI triggering. A TIME trigger, any
                            // other mode or no trigger leaves this cell empty.
                            switch (triggerModeAsTriggerMode)
                            {
                                case TriggerMode.SINGLE:
                                case TriggerMode.MULTI:
                                    text = triggerEdge;
                                    break;

                                case TriggerMode.TIME:
                                case TriggerMode.NONE:
                                default:
                                    text = string.Empty;
                                    break;
                            }
                        }

                        break;

                    case MeasurementType.LevelRecorder:
                    case MeasurementType.Unknown:
                        text = string.Empty;
                        break;

                    default:
                        break;
                }

                return text;
            }
        }

        /// <summary>
        /// Get Parameter 3-2 value
        /// </summary>
        public string Parameter32
        {
            get
            {
                string value = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Spectrum:
                        // Spectrum shows the Vbw general-info string only when its VbwMode is On;
                        // any other mode shows Off.
                        if (_objectModelInstance.SubMeasurementSpectrum.SetupSpectrum.VbwMode == VbwMode.On)
                        {
                            value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.SpectrumGeneralInfo).Vbw;
                        }
                        else
                        {
                            value = LanguagePicker.Instance.GetValueForID("ID_Off");
                        }
                        break;

                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                        // Both groups call the same helper. It switches on the measurement type
                        // itself to reach the matching setup, so no per-type code is needed here.
                        value = noisesuprValue;
                        break;

                    case MeasurementType.Umts:
                    case MeasurementType.Lte:
                    case MeasurementType.LteTDD:
                    case MeasurementType.N5G:
                        value = noisesuprValue;
                        break;

                    case MeasurementType.Scope:
                        {
                            switch (triggerModeAsTriggerMode)
                            {
                                case TriggerMode.SINGLE:
                                case TriggerMode.MULTI:
                                    // The localization key is built from the edge string in
                                    // ScopeGeneralInfo. A TriggerEdge string X gives the key
                                    // "ID_TriggerSlope.X", so the value is translated text rather
                                    // than the raw string. The shown value only appears for SINGLE
                                    // and MULTI triggers, in step with Parameter32Text.
                                    value = LanguagePicker.Instance.GetValueForID("ID_TriggerSlope." + (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.ScopeGeneralInfo).TriggerEdge);
                                    break;

                                case TriggerMode.TIME:
                                case TriggerMode.NONE:
                                default:
                                    value = string.Empty;
                                    break;
                            }
                        }

                        break;

                    case MeasurementType.LevelRecorder:
                    case MeasurementType.Unknown:
                        value = string.Empty;
                        break;

                    default:
                        break;
                }

                return value;
            }
        }

        /// <summary>
        /// Get Parameter 3-3 label text
        /// </summary>
        public string Parameter33Text
        {
            get
            {
                string text = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Scope:
                        {
                            // SINGLE and MULTI triggers show the level here, while a TIME trigger
                            // shows the start date in the same cell.
                            switch (triggerModeAsTriggerMode)
                            {
                                case TriggerMode.SINGLE:
                                case TriggerMode.MULTI:
                                    text = triggerLevel;
                                    break;

                                case TriggerMode.TIME:
                                    text = triggerStartDate;
                                    break;

                                case TriggerMode.NONE:
                                default:
                                    text = string.Empty;
                                    break;
                            }
                        }
                        break;
                    case MeasurementType.Lte:
                        // Lte and LteTDD use the same CP-length label, looked up inline with a
                        // trailing colon.
                        text = LanguagePicker.Instance.GetValueForID("ID_CPLengthShort") + ":";
                        break;

                    case MeasurementType.LteTDD:
                        text = LanguagePicker.Instance.GetValueForID("ID_CPLengthShort") + ":";
                        break;

                    case MeasurementType.Spectrum:
                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                    case MeasurementType.Umts:
                    case MeasurementType.LevelRecorder:
                    case MeasurementType.Unknown:
                    case MeasurementType.N5G:
                        text = string.Empty;
                        break;

                    default:
                        break;
                }

                return text;
            }
        }

        /// <summary>
        /// Get Parameter 3-3 value
        /// </summary>
        public string Parameter33
        {
            get
            {
                string value = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Scope:
                        {
                            switch (triggerModeAsTriggerMode)
                            {
                                case TriggerMode.SINGLE:
                                case TriggerMode.MULTI:
                                    // SINGLE and MULTI show the TriggerLevel general-info string,
                                    // while TIME shows the trigger date in long-date form. This
                                    // matches the label choices in Parameter33Text, so both
                                    // properties must switch on the trigger mode the same way.
                                    value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.ScopeGeneralInfo).TriggerLevel;
                                    break;

                                case TriggerMode.TIME:
                                    value = triggerStartDateValue;
                                    break;

                                case TriggerMode.NONE:
                                default:
                                    value = string.Empty;
                                    break;
                            }
                        }
                        break;

                    case MeasurementType.Lte:
                        // Lte and LteTDD show their CPLength general-info strings under the
                        // CP-length label.
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.LteGeneralInfo).CPLength;
                        break;

                    case MeasurementType.LteTDD:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.LteTDDGeneralInfo).CPLength;
                        break;

                    case MeasurementType.Spectrum:
                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                    case MeasurementType.Umts:
                    case MeasurementType.LevelRecorder:
                    case MeasurementType.Unknown:
                    case MeasurementType.N5G:
                        value = string.Empty;
                        break;

                    default:
                        break;
                }

                return value;
            }
        }

        /// <summary>
        /// Get Parameter 4-1 label text
        /// </summary>
        public string Parameter41Text
        {
            get
            {
                string text = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Spectrum:
                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                    case MeasurementType.LevelRecorder:
                    case MeasurementType.Lte:
                    case MeasurementType.LteTDD:
                    case MeasurementType.N5G:
                    case MeasurementType.Umts:

                        // Every type except Scope and Unknown labels this cell with the
                        // number-of-runs text. The value is each type's SweepCounter string.
                        text = runs;
                        break;

                    case MeasurementType.Scope:
                        // Scope labels this cell with the trigger-mode text instead. Its value is
                        // the localized trigger mode.
                        text = triggerMode;
                        break;

                    case MeasurementType.Unknown:
                        text = string.Empty;
                        break;

                    default:
                        break;
                }

                return text;
            }
        }

        /// <summary>
        /// Get Parameter 4-1 value
        /// </summary>
        public string Parameter41
        {
            get
            {
                string value = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Spectrum:
                        // Each non-Scope branch shows the SweepCounter string from its own
                        // general-info class under the runs label.
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.SpectrumGeneralInfo).SweepCounter;
                        break;

                    case MeasurementType.Safety:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.SafetyEvaluationGeneralInfo).SweepCounter;
                        break;

                    case MeasurementType.SafetyCon:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.SafetyEvaluationCondensedGeneralInfo).SweepCounter;
                        break;

                    case MeasurementType.Lte:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.LteGeneralInfo).SweepCounter;
                        break;

                    case MeasurementType.LteTDD:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.LteTDDGeneralInfo).SweepCounter;
                        break;
                    case MeasurementType.N5G:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.N5GGeneralInfo).SweepCounter;
                        break;

                    case MeasurementType.Umts:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.UmtsGeneralInfo).SweepCounter;
                        break;

                    case MeasurementType.Scope:
                        // The key is "ID_TriggerMode." followed by the TriggerMode string from
                        // ScopeGeneralInfo, so the shown mode is localized text rather than the
                        // raw general-info string.
                        value = LanguagePicker.Instance.GetValueForID("ID_TriggerMode." +
                            (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.ScopeGeneralInfo).TriggerMode);
                        break;

                    case MeasurementType.LevelRecorder:
                        value = (_objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.LevelGeneralInfo).SweepCounter;
                        break;

                    case MeasurementType.Unknown:
                        value = string.Empty;
                        break;

                    default:
                        break;
                }

                return value;
            }
        }

        /// <summary>
        /// Get Parameter 4-2 label text
        /// </summary>
        public string Parameter42Text
        {
            get
            {
                string text = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                    case MeasurementType.Spectrum:
                    case MeasurementType.Umts:
                    case MeasurementType.Lte:
                    case MeasurementType.LteTDD:
                    case MeasurementType.N5G:
                        // The averaging label covers the same types Parameter42 fills.
                        // LevelRecorder gets the same text in its own case below.
                        text = avg;
                        break;

                    case MeasurementType.Scope:
                        // Scope has no averaging cell; Parameter42 returns empty for it as well.
                        text = string.Empty;
                        break;

                    case MeasurementType.LevelRecorder:
                        text = avg;
                        break;

                    case MeasurementType.Unknown:
                        text = string.Empty;
                        break;

                    default:
                        break;
                }

                return text;
            }
        }

        /// <summary>
        /// Get Parameter 4-2 value
        /// </summary>
        public string Parameter42
        {
            get
            {
                string value = string.Empty;
                string separator = " " + LanguagePicker.Instance.GetValueForID("ID_Of") + " ";

                // These four locals are filled by the first switch and combined by the second.
                // Every case that reaches the second switch assigns all four; the Scope, Unknown
                // and default cases return early, which keeps C#'s definite-assignment rule
                // satisfied.
                AvgMethod avgMethod;

                // Inside this getter the local 'runs' hides the 'runs' label property, so here the
                // name means the NumberOfAverages string.
                string runs;
                string avgTime;
                string avgProgress;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.LevelRecorder:
                        {
                            Views.GeneralInfoView.LevelGeneralInfo lvl = _objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.LevelGeneralInfo;

                            runs = lvl.NumberOfAverages;
                            avgTime = lvl.RMSavgTime;
                            avgProgress = lvl.AvgProgress;

                            // LevelRecorder is fixed to time averaging, so it always shows its
                            // RMSavgTime string and never its NumberOfAverages. The other types
                            // read their method from their setup's AveragingMethod.
                            avgMethod = AvgMethod.Time;
                        }
                        break;

                    case MeasurementType.Spectrum:
                        {
                            Views.GeneralInfoView.SpectrumGeneralInfo spct = _objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.SpectrumGeneralInfo;

                            runs = spct.NumberOfAverages;
                            avgTime = spct.AverageTime;
                            avgProgress = spct.AvgProgress;

                            // Spectrum, Safety, SafetyCon, Lte, LteTDD, N5G and Umts all take the
                            // averaging method from their own setup. The displayed choice between
                            // time and count therefore follows the stored configuration.
                            avgMethod = _objectModelInstance.SubMeasurementSpectrum.SetupSpectrum.AveragingMethod.AvgMethod;
                        }
                        break;

                    case MeasurementType.Safety:
                        {
                            Views.GeneralInfoView.SafetyEvaluationGeneralInfo sfty = _objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.SafetyEvaluationGeneralInfo;

                            runs = sfty.NumberOfAverages;
                            avgTime = sfty.AverageTime;
                            avgProgress = sfty.AvgProgress;

                            avgMethod = _objectModelInstance.SubMeasurementSafety.SetupSafety.AveragingMethod.AvgMethod;
                        }
                        break;

                    case MeasurementType.SafetyCon:
                        {
                            Views.GeneralInfoView.SafetyEvaluationCondensedGeneralInfo sftyc = _objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.SafetyEvaluationCondensedGeneralInfo;

                            runs = sftyc.NumberOfAverages;
                            avgTime = sftyc.AverageTime;
                            avgProgress = sftyc.AvgProgress;

                            avgMethod = _objectModelInstance.SubMeasurementSafetyCon.SetupSafetyCon.AveragingMethod.AvgMethod;
                        }
                        break;

                    case MeasurementType.Scope:
                        // Scope returns before the locals are assigned. Its label is also empty,
                        // so the averaging cell is blank for Scope.
                        return string.Empty;

                    case MeasurementType.Lte:
                        {
                            Views.GeneralInfoView.LteGeneralInfo lte = _objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.LteGeneralInfo;

                            runs = lte.NumberOfAverages;
                            avgTime = lte.AverageTime;
                            avgProgress = lte.AvgProgress;

                            avgMethod = _objectModelInstance.SubMeasurementLte.SetupLte.AveragingMethod.AvgMethod;
                        }
                        break;

                    case MeasurementType.LteTDD:
                        {
                            Views.GeneralInfoView.LteTDDGeneralInfo lteTDD = _objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.LteTDDGeneralInfo;

                            runs = lteTDD.NumberOfAverages;
                            avgTime = lteTDD.AverageTime;
                            avgProgress = lteTDD.AvgProgress;

                            avgMethod = _objectModelInstance.SubMeasurementLteTDD.SetupLte.AveragingMethod.AvgMethod;
                        }
                        break;
                    case MeasurementType.N5G:
                        {
                            Views.GeneralInfoView.N5GGeneralInfo lteN5G = _objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.N5GGeneralInfo;

                            runs = lteN5G.NumberOfAverages;
                            avgTime = lteN5G.AverageTime;
                            avgProgress = lteN5G.AvgProgress;

                            avgMethod = _objectModelInstance.SubMeasurementN5G.SetupN5G.AveragingMethod.AvgMethod;
                        }
                        break;

                    case MeasurementType.Umts:
                        {
                            Views.GeneralInfoView.UmtsGeneralInfo umts = _objectModelInstance.ModelDataAsStrings as Views.GeneralInfoView.UmtsGeneralInfo;

                            runs = umts.NumberOfAverages;
                            avgTime = umts.AverageTime;
                            avgProgress = umts.AvgProgress;

                            avgMethod = _objectModelInstance.SubMeasurementUmts.SetupUmts.AveragingMethod.AvgMethod;
                        }
                        break;

                    case MeasurementType.Unknown:
                        // Unknown and unlisted types return empty here rather than reaching the
                        // second switch with unassigned locals.
                        return string.Empty;

                    default:
                        return string.Empty;
                }

                // The method picks what precedes the progress text. With an average time T, a run
                // count R and a progress P, time averaging gives "T   (P)" and counting gives "R
                // (P)", three spaces before the parenthesis in both.
                switch (avgMethod)
                {
                    case AvgMethod.Time:
                        {
                            value = avgTime + "   (" + avgProgress + ")";
                        }
                        break;

                    // AvgMethod.Number and any other enum value fall to the run-count form.
                    case AvgMethod.Number:
                    default:
                        {
                            value = runs + "   (" + avgProgress + ")";
                        }
                        break;
                }


                return value;
            }
        }

        /// <summary>
        /// Get Parameter 4-3 label text
        /// </summary>
        public string Parameter43Text
        {
            get
            {
                string text = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Scope:
                        {
                            // SINGLE and MULTI triggers show the delay here, while a TIME trigger
                            // shows the start time in the same cell.
                            switch (triggerModeAsTriggerMode)
                            {
                                case TriggerMode.SINGLE:
                                case TriggerMode.MULTI:
                                    text = triggerDelay;
                                    break;

                                case TriggerMode.TIME:
                                    text = triggerStartTime;
                                    break;

                                case TriggerMode.NONE:
                                default:
                                    text = string.Empty;
                                    break;
                            }
                        }
                        break;

                    case MeasurementType.Spectrum:
                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                    case MeasurementType.LevelRecorder:
                    case MeasurementType.Lte:
                    case MeasurementType.LteTDD:
                    case MeasurementType.Umts:
                    case MeasurementType.Unknown:
                    case MeasurementType.N5G:
                        text = string.Empty;
                        break;

                    default:
                        break;
                }

                return text;
            }
        }

        /// <summary>
        /// Get Parameter 4-3 value
        /// </summary>
        public string Parameter43
        {
            get
            {
                string value = string.Empty;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Scope:
                        {
                            switch (triggerModeAsTriggerMode)
                            {
                                case TriggerMode.SINGLE:
                                case TriggerMode.MULTI:
                                    // SINGLE and MULTI show the trigger delay converted to time,
                                    // while TIME shows the trigger start time. This follows the
                                    // label choices in Parameter43Text.
                                    value = triggerDelayValue;
                                    break;

                                case TriggerMode.TIME:
                                    value = triggerStartTimeValue;
                                    break;

                                case TriggerMode.NONE:
                                default:
                                    value = string.Empty;
                                    break;
                            }
                        }
                        break;

                    case MeasurementType.Spectrum:
                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                    case MeasurementType.LevelRecorder:
                    case MeasurementType.Lte:
                    case MeasurementType.LteTDD:
                    case MeasurementType.Umts:
                    case MeasurementType.Unknown:
                    case MeasurementType.N5G:
                        value = string.Empty;
                        break;

                    default:
                        break;
                }

                return value;
            }
        }

        private string Fstart
        {
            get
            {
                // The label helpers below each look up a localization ID and append a colon, so
                // every non-empty label in this class ends with ':'. None caches its text; each
                // read calls GetValueForID again.
                return LanguagePicker.Instance.GetValueForID("ID_BottomPanelFrequencyMinText") + ":";
            }
        }

        private string Fstop
        {
            get
            {
                return LanguagePicker.Instance.GetValueForID("ID_BottomPanelFrequencyMaxText") + ":";
            }
        }

        private string Fcent
        {
            get
            {
                return LanguagePicker.Instance.GetValueForID("ID_SetupFrequencyCenter") + ":";
            }
        }

        private string Measrange
        {
            get
            {
                return LanguagePicker.Instance.GetValueForID("ID_MeasRangeTitle") + ":";
            }
        }

        private string Fspan
        {
            get
            {
                return LanguagePicker.Instance.GetValueForID("ID_FspanTitle") + ":";
            }
        }

        /// <summary>
        /// Shared sweep-time label, used by Spectrum in Parameter22Text and by seven types in
        /// Parameter31Text.
        /// </summary>
        private string sweeptime
        {
            get
            {
                return LanguagePicker.Instance.GetValueForID("ID_BottomPanelSweepTimeText") + ":";
            }
        }

        private string CBW
        {
            get
            {
                return LanguagePicker.Instance.GetValueForID("ID_Cbw") + ":";
            }
        }

        private string SCS
        {
            get
            {
                return LanguagePicker.Instance.GetValueForID("ID_Scs") + ":";
            }
        }

        private string RBW
        {
            get
            {
                // The RBW label reuses the localization ID of a safety RBW column header, so its
                // wording is shared with that header.
                return LanguagePicker.Instance.GetValueForID("ID_DatabaseSafetyRBWColumnHeaderText") + ":";
            }
        }

        private string VBW
        {
            get
            {
                return LanguagePicker.Instance.GetValueForID("ID_VBW") + ":";
            }
        }

        private string runs
        {
            get
            {
                // Label for the run-count cell in Parameter41Text.
                return LanguagePicker.Instance.GetValueForID("ID_MeasurementStoringConditionNOofRuns") + ":";
            }
        }

        private string avg
        {
            get
            {
                // Label for the averaging cell in Parameter42Text.
                return LanguagePicker.Instance.GetValueForID("ID_AVGTitle") + ":";
            }
        }

        private string emp
        {
            get
            {
                return string.Empty;
            }
        }

        private string noisetrsh
        {
            get
            {
                return LanguagePicker.Instance.GetValueForID("ID_NoisetrshTitle") + ":";
            }
        }

        private string extrfact
        {
            get
            {
                // Power correction on gives the ID_Extrfact label, while off gives the
                // ID_Extrapolation label. The paired value in Parameter21 is the factor or Off.
                // This reads the UMTS sub-measurement, so it is only used under the Umts case.
                if (_objectModelInstance.SubMeasurementUmts.SetupUmts.PowerCorrection.isCorrectionOn)
                {
                    return LanguagePicker.Instance.GetValueForID("ID_Extrfact") + ":";
                }
                else
                {
                    return LanguagePicker.Instance.GetValueForID("ID_Extrapolation") + ":";
                }
            }
        }
        private string extrfactLte
        {
            get
            {
                // Same choice as extrfact but driven by the Lte sub-measurement's power
                // correction. It is used only for Lte in Parameter22Text.
                if (_objectModelInstance.SubMeasurementLte.SetupLte.PowerCorrection.isCorrectionOn)
                {
                    return LanguagePicker.Instance.GetValueForID("ID_Extrfact") + ":";
                }
                else
                {
                    return LanguagePicker.Instance.GetValueForID("ID_Extrapolation") + ":";
                }
            }
        }

        private string extrfactLteTDD
        {
            get
            {
                // Same choice driven by the LteTDD sub-measurement, whose setup member is named
                // SetupLte. It is used only for LteTDD in Parameter22Text.
                if (_objectModelInstance.SubMeasurementLteTDD.SetupLte.PowerCorrection.isCorrectionOn)
                {
                    return LanguagePicker.Instance.GetValueForID("ID_Extrfact") + ":";
                }
                else
                {
                    return LanguagePicker.Instance.GetValueForID("ID_Extrapolation") + ":";
                }
            }
        }


        private string timeres
        {
            get
            {
                return LanguagePicker.Instance.GetValueForID("ID_GeneralInfo_TimeResolution") + ":";
            }
        }

        /// <summary>
        /// The label switches wording with the current type's noise-suppression flag: the
        /// ID_NoisetrshTitle text when it is on, the ID_NoisesuprTitle text when it is off.
        /// </summary>
        private string noisesupr
        {
            get
            {
                // Each clause compares the measurement type before reading a sub-measurement.
                // Because && short-circuits, only the sub-measurement of the current type is ever
                // accessed. Types with no clause, such as Spectrum or Scope, always get the
                // ID_NoisesuprTitle text.
                if ((_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType == MeasurementType.LevelRecorder && _objectModelInstance.SubMeasurementLevelRecorder.SetupLevelRecorder.NoiseSuppression.NoiseSuppressionOn) ||
                     (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType == MeasurementType.Safety && _objectModelInstance.SubMeasurementSafety.SetupSafety.NoiseSuppression.NoiseSuppressionOn) ||
                      (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType == MeasurementType.SafetyCon && _objectModelInstance.SubMeasurementSafetyCon.SetupSafetyCon.NoiseSuppression.NoiseSuppressionOn) ||
                       (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType == MeasurementType.Lte && _objectModelInstance.SubMeasurementLte.SetupLte.NoiseSuppression.NoiseSuppressionOn) ||
                 (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType == MeasurementType.LteTDD && _objectModelInstance.SubMeasurementLteTDD.SetupLte.NoiseSuppression.NoiseSuppressionOn) ||
                 (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType == MeasurementType.N5G && _objectModelInstance.SubMeasurementN5G.SetupN5G.NoiseSuppression.NoiseSuppressionOn) ||
                       (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType == MeasurementType.Umts && _objectModelInstance.SubMeasurementUmts.SetupUmts.NoiseSuppression.NoiseSuppressionOn))
                {
                    return LanguagePicker.Instance.GetValueForID("ID_NoisetrshTitle") + ":";
                }
                else
                {
                    return LanguagePicker.Instance.GetValueForID("ID_NoisesuprTitle") + ":";
                }
            }
        }

        private string noisesuprValue
        {
            get
            {
                // Each case returns directly, so this local only carries the ratio between the
                // read and the formatting.
                float value;


                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.LevelRecorder:
                        if (_objectModelInstance.SubMeasurementLevelRecorder.SetupLevelRecorder.NoiseSuppression.NoiseSuppressionOn == true)
                        {
                            value = _objectModelInstance.SubMeasurementLevelRecorder.SetupLevelRecorder.NoiseSuppression.NoiseSuppressionRatio;
                            // The float uses its default ToString with " dB" appended, so a ratio
                            // of 10 gives "10 dB". When suppression is off, the localized Off text
                            // is returned instead.
                            return value.ToString() + " dB";
                        }
                        else
                        {
                            return LanguagePicker.Instance.GetValueForID("ID_Off");
                        }

                    case MeasurementType.Safety:
                        if (_objectModelInstance.SubMeasurementSafety.SetupSafety.NoiseSuppression.NoiseSuppressionOn == true)
                        {
                            value = _objectModelInstance.SubMeasurementSafety.SetupSafety.NoiseSuppression.NoiseSuppressionRatio;
                            return value.ToString() + " dB";
                        }
                        else
                        {
                            return LanguagePicker.Instance.GetValueForID("ID_Off");
                        }

                    case MeasurementType.SafetyCon:
                        if (_objectModelInstance.SubMeasurementSafetyCon.SetupSafetyCon.NoiseSuppression.NoiseSuppressionOn == true)
                        {
                            value = _objectModelInstance.SubMeasurementSafetyCon.SetupSafetyCon.NoiseSuppression.NoiseSuppressionRatio;
                            return value.ToString() + " dB";
                        }
                        else
                        {
                            return LanguagePicker.Instance.GetValueForID("ID_Off");
                        }

                    case MeasurementType.Lte:
                        if (_objectModelInstance.SubMeasurementLte.SetupLte.NoiseSuppression.NoiseSuppressionOn == true)
                        {
                            value = _objectModelInstance.SubMeasurementLte.SetupLte.NoiseSuppression.NoiseSuppressionRatio;
                            return value.ToString() + " dB";
                        }
                        else
                        {
                            return LanguagePicker.Instance.GetValueForID("ID_Off");
                        }
                    case MeasurementType.LteTDD:
                        if (_objectModelInstance.SubMeasurementLteTDD.SetupLte.NoiseSuppression.NoiseSuppressionOn == true)
                        {
                            value = _objectModelInstance.SubMeasurementLteTDD.SetupLte.NoiseSuppression.NoiseSuppressionRatio;
                            return value.ToString() + " dB";
                        }
                        else
                        {
                            return LanguagePicker.Instance.GetValueForID("ID_Off");
                        }
                    case MeasurementType.N5G:
                        if (_objectModelInstance.SubMeasurementN5G.SetupN5G.NoiseSuppression.NoiseSuppressionOn == true)
                        {
                            value = _objectModelInstance.SubMeasurementN5G.SetupN5G.NoiseSuppression.NoiseSuppressionRatio;
                            return value.ToString() + " dB";
                        }
                        else
                        {
                            return LanguagePicker.Instance.GetValueForID("ID_Off");
                        }

                    case MeasurementType.Umts:
                        if (_objectModelInstance.SubMeasurementUmts.SetupUmts.NoiseSuppression.NoiseSuppressionOn == true)
                        {
                            value = _objectModelInstance.SubMeasurementUmts.SetupUmts.NoiseSuppression.NoiseSuppressionRatio;
                            return value.ToString() + " dB";
                        }
                        else
                        {
                            return LanguagePicker.Instance.GetValueForID("ID_Off");
                        }

                    default:
                        // Spectrum, Scope, Unknown and unlisted types have no noise-suppression
                        // branch and get an empty string.
                        return string.Empty;
                }
            }
        }

        private string triggerMode
        {
            get
            {
                // Scope label for the trigger-mode cell in Parameter41Text.
                return LanguagePicker.Instance.GetValueForID("ID_GeneralInfo_TriggerMode") + ":";
            }
        }

        private string triggerLevel
        {
            get
            {
                return LanguagePicker.Instance.GetValueForID("ID_GeneralInfo_TriggerLevel") + ":";
            }
        }

        private string triggerDelay
        {
            get
            {
                return LanguagePicker.Instance.GetValueForID("ID_GeneralInfo_TriggerDelay") + ":";
            }
        }

        private string triggerEdge
        {
            get
            {
                return LanguagePicker.Instance.GetValueForID("ID_GeneralInfo_TriggerEdge") + ":";
            }
        }

        private string triggerStartDate
        {
            get
            {
                // Label for the TIME-trigger date that Scope shows in the level cell of
                // Parameter33Text.
                return LanguagePicker.Instance.GetValueForID("ID_Graph_TriggerStartDate") + ":";
            }
        }

        private string triggerStartTime
        {
            get
            {
                // Label for the TIME-trigger start time that Scope shows in the delay cell of
                // Parameter43Text.
                return LanguagePicker.Instance.GetValueForID("ID_Graph_TriggerStartTime") + ":";
            }
        }

        private string triggerStartTimeValue
        {
            get
            {
                // The "T" standard format gives the long time pattern of the provider from
                // SRMUserSettings, so the shown time follows the user's date-time settings rather
                // than the thread culture.
                return _objectModelInstance.SubMeasurementScope.SetupScope.TriggerData.TriggerDate.ToString("T", SRMUserSettings.Instance.SRMDateTimeFormatProvider);
            }
        }

        private string triggerStartDateValue
        {
            get
            {
                // The "D" standard format gives the long date pattern of the same user-settings
                // provider, from the same TriggerDate that Parameter43 shows as a time.
                return _objectModelInstance.SubMeasurementScope.SetupScope.TriggerData.TriggerDate.ToString("D", SRMUserSettings.Instance.SRMDateTimeFormatProvider);
            }
        }

        private TriggerMode triggerModeAsTriggerMode
        {
            get
            {
                // Read from the Scope setup each time it is used. Every use is inside a Scope
                // case, so this is never read for other measurement types.
                return _objectModelInstance.SubMeasurementScope.SetupScope.TriggerData.Triggermode;
            }
        }

        private string timeSpanValue
        {
            get
            {
                // The trigger data's TimeSpan is formatted as a time by
                // JalvanorConverter.FormatToTime. Scope shows it in the sweep-time cell, and
                // triggerDelayValue scales it.
                return JalvanorConverter.FormatToTime(_objectModelInstance.SubMeasurementScope.SetupScope.TriggerData.TimeSpan);
            }
        }

        private string timeResolutionValue
        {
            get
            {
                // The trigger data's TimeResolution is formatted the same way for Scope's
                // first-column cell in Parameter21.
                return JalvanorConverter.FormatToTime(_objectModelInstance.SubMeasurementScope.SetupScope.TriggerData.TimeResolution);
            }
        }

        private string triggerDelayValue
        {
            get
            {
                ITriggerData trigData = _objectModelInstance.SubMeasurementScope.SetupScope.TriggerData;

                // TriggerDelay is treated as a percentage of TimeSpan, and the result is in
                // TimeSpan's unit. For example, a TimeSpan of 2.0 with a TriggerDelay of 25 gives
                // 0.01 × 2.0 × 25 = 0.5, which is then formatted as a time.
                double triggerDelay = (0.01 * trigData.TimeSpan) * trigData.TriggerDelay;
                return JalvanorConverter.FormatToTime(triggerDelay);
            }
        }
    }
}
