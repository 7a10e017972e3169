/*
 * Shows up to three rows of marker readouts from an IMarkerTextFieldData source: a row for marker
 * 1, a row for marker 2, and a delta row below the black separator line. SetMarkerField stores the
 * source, calls LocalizeThis for the column captions, fills the labels row by row up to
 * NumberOfMarkers, then sets the control's height so rows past that count are cut off. Clear
 * collapses the height to zero. Clicking the first two row headers calls SetActiveMarker on the
 * stored source, so those clicks need SetMarkerField to have run first. Display names are read by
 * casting the source to SRMUserControls.GlobalizedObject and reading its property descriptors.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalvanor.SRM3006.Database.Services;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph
{
    public partial class MarkerTextField : UserControl
    {
        public MarkerTextField( )
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps position and width and sets height to 0, hiding every row; label texts stay as
        /// they were.
        /// </summary>
        public void Clear()
        {
            this.SetBounds(Bounds.X, Bounds.Y, Width, 0);
        }
        
        /// <summary>
        /// Set by SetMarkerField; while it is null, LocalizeThis changes nothing.
        /// </summary>
        private Interfaces.IMarkerTextFieldData _markerTextFieldData;

        /// <summary>
        /// Gives labelX4 and labelX5 (column 1 of rows 1 and 2) the ServiceMarker1 display name
        /// when a service or group is available, otherwise blanks them.
        /// </summary>
        public void LocalizeThis()
        {
            if (_markerTextFieldData != null)
            {
                if (_markerTextFieldData.ServiceOrGroupAvailable)
                {
                    // The cast requires the data object to derive from GlobalizedObject; any other
                    // type throws InvalidCastException.
                    PropertyDescriptorCollection propertyDescriptorCollection = ((SRMUserControls.GlobalizedObject)(object)_markerTextFieldData).GetProperties( );

                    labelX4.Text = ((SRMUserControls.GlobalizedPropertyDescriptor)propertyDescriptorCollection["ServiceMarker1"]).DisplayName;
                    labelX5.Text = ((SRMUserControls.GlobalizedPropertyDescriptor)propertyDescriptorCollection["ServiceMarker1"]).DisplayName;
                }
                else
                {
                    labelX4.Text = string.Empty;
                    labelX5.Text = string.Empty;
                }
            }
        }

        public void SetMarkerField( Interfaces.IMarkerTextFieldData aMarkerTextFieldData )
        {
            _markerTextFieldData = aMarkerTextFieldData;

            // Runs before the values are filled so the captions follow the newly stored source.
            LocalizeThis();

            int height = 0;


            // An active marker's header gets opaque yellow (ARGB 255,255,255,0); an inactive one
            // takes the background of a neighbouring label.
            if (_markerTextFieldData.Marker1Active)
            {
                labelX1.BackColor = Color.FromArgb( 255, 255, 255, 0 );
            }
            else
            {
                labelX1.BackColor = labelX3.BackColor;
            }

            if (_markerTextFieldData.Marker2Active)
            {
                labelX2.BackColor = Color.FromArgb( 255, 255, 255, 0 );
            }
            else
            {
                labelX2.BackColor = labelX4.BackColor;
            }

            PropertyDescriptorCollection propertiesCollection = ((SRMUserControls.GlobalizedObject)(object)_markerTextFieldData).GetProperties( );
            // Rows are filled cumulatively: each deeper block runs only when the count is higher.
            // With zero markers no text changes, but the height below becomes 0.
            if (_markerTextFieldData.NumberOfMarkers > 0)
            {
                labelX1.Text = ((SRMUserControls.GlobalizedPropertyDescriptor)propertiesCollection["NumberOfMarkers"]).DisplayDependentName(_markerTextFieldData.LineHeader( 1 ));

                labelX6.Text = _markerTextFieldData.ServiceMarker1;

                labelX8.Text = _markerTextFieldData.MarkerXvalueDescriptor;

                labelX11.Text = _markerTextFieldData.XdisplayValueMarker1;

                // Row header combines the trace-type text with the LevelMarker1 display name
                // adjusted for the marker type.
                labelX14.Text = _markerTextFieldData.GetLevelHeaderTraceType( 1 ) + " " + ((SRMUserControls.GlobalizedPropertyDescriptor)propertiesCollection["LevelMarker1"]).DisplayDependentName(_markerTextFieldData.GetLevelHeaderMarkerType( 1 ));
                
                labelX17.Text = _markerTextFieldData.LevelMarker1AsString;

                if (_markerTextFieldData.NumberOfMarkers > 1)
                {
                    labelX2.Text = ((SRMUserControls.GlobalizedPropertyDescriptor)propertiesCollection["NumberOfMarkers"]).DisplayDependentName(_markerTextFieldData.LineHeader( 2 ));

                    labelX7.Text = _markerTextFieldData.ServiceMarker2;

                    labelX9.Text = _markerTextFieldData.MarkerXvalueDescriptor;

                    labelX12.Text = _markerTextFieldData.XdisplayValueMarker2;

                    labelX15.Text = _markerTextFieldData.GetLevelHeaderTraceType( 2 ) + " " + ((SRMUserControls.GlobalizedPropertyDescriptor)propertiesCollection["LevelMarker1"]).DisplayDependentName(_markerTextFieldData.GetLevelHeaderMarkerType( 2 ));

                    labelX18.Text = _markerTextFieldData.LevelMarker2AsString;

                    if (_markerTextFieldData.NumberOfMarkers > 2)
                    {

                        string numberOfMarkersString = ((SRMUserControls.GlobalizedPropertyDescriptor)propertiesCollection["NumberOfMarkers"]).DisplayDependentName( _markerTextFieldData.LineHeader( 3 ) );
                        string levelDeltaMarkerDescriptor = ((MemberDescriptor)(SRMUserControls.GlobalizedPropertyDescriptor)propertiesCollection["LevelDeltaMarker"]).DisplayName;
                        
                        // For a log unit the delta is a ratio in percent, e.g. LevelMarker1 2.0
                        // and LevelMarker2 1.0 give 100*1/2 = "50.0 %", and hyphens in the
                        // captions become slashes. Otherwise it is a difference: 1.0 - 2.0 =
                        // "-1.00 dB".
                        if (JalvanorConverter.IsLog( _markerTextFieldData.DisplayLevelUnit ))
                        {
                            labelX3.Text = numberOfMarkersString.Replace( '-', '/' );
                            labelX16.Text = levelDeltaMarkerDescriptor.Replace( '-', '/' );
                            labelX19.Text = ( 100.0f * _markerTextFieldData.LevelMarker2 / _markerTextFieldData.LevelMarker1 ).ToString( "0.0" ) + " %";
                        }
                        else
                        {
                            labelX3.Text = numberOfMarkersString;
                            labelX16.Text = levelDeltaMarkerDescriptor;
                            labelX19.Text = ( _markerTextFieldData.LevelMarker2 - _markerTextFieldData.LevelMarker1 ).ToString( "0.00" ) + " " + "dB";
                            
                        }

                        labelX10.Text = _markerTextFieldData.DeltaMarkerXvalueDescriptor;

                        labelX13.Text = _markerTextFieldData.XdisplayValueDeltaMarker;
                    }
                }
            }

            //Calculation of height is sometimes out of whack.
            //Adding the following two members seemed to work fairly decently across machines
            {
                // Height is the table's top and bottom margins plus the Y of the first hidden row:
                // labelX2 for one marker, the separator for two, the full table for three. With
                // the default margins of 3 and labelX2 at Y 24, one marker gives 3+3+24 = 30. Any
                // other count gives 0.
                Padding marginsTop = this.tableLayoutPanel1.Margin;
                height = marginsTop.Top + this.tableLayoutPanel1.Margin.Bottom;
                switch (_markerTextFieldData.NumberOfMarkers)
                {
                    case 1:
                        height += this.labelX2.Bounds.Y; 
                        break;
                    case 2:
                        height += this._lineSeparator.Bounds.Y;
                        break;
                    case 3:
                        height += tableLayoutPanel1.Height;
                        break;
                    default:
                        height = 0;
                        break;
                }
                this.SetBounds(Bounds.X, Bounds.Y, Width, height);                            
            }
        }

        /// <summary>
        /// Header clicks report the chosen marker back to the stored source.
        /// </summary>
        private void labelX1_Click( object sender, EventArgs e )
        {
            _markerTextFieldData.SetActiveMarker( 1 );
        }

        private void labelX2_Click( object sender, EventArgs e )
        {
            _markerTextFieldData.SetActiveMarker( 2 );
        }
    }
}
