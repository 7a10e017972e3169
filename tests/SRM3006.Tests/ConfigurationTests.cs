/*
 * Drives the configuration module through its real views on the program's UI thread, the way a
 * user would. Each test starts the program with ProgramHost, saves a small library with
 * SaveLibrary and points the user settings at it, then starts the module's controller in a child
 * WorkItem of the root. The test then finds named controls in the registered smart parts, sets
 * their values, clicks their buttons and checks the library objects behind them. Every read or
 * write of a control goes through host.Invoke, and host.Idle follows actions whose effects show up
 * later. Modal dialogs are answered in advance by AnswerDialogs, which must be set up before the
 * action that opens them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Jalvanor.SRM3006.Configuration;
using Jalvanor.SRM3006.Configuration.Views;
using Jalvanor.SRM3006.Configuration.Views.AntennaCalibrationPointView;
using Jalvanor.SRM3006.Configuration.Views.AntennaGraphView;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Microsoft.Practices.CompositeUI;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Xunit;
using Module = Jalvanor.SRM3006.Configuration.Views.Module;

namespace SRM3006.Tests
{
    /// <summary>
    /// The Configuration module (jobs C1-C9) behind its licence check: the program starts
    /// unlicensed, so each test creates the module's controller in a WorkItem under the root, as
    /// Module.Load would with a licence, on a library file that the user settings name.
    /// </summary>
    public class ConfigurationTests
    {
        [Fact]
        public void ModuleDoesNothingUnlicensedAndItsControllerShowsItsViewsInItsArea()
        {
            // Only the Module itself exists before the controller runs: no controller WorkItem and
            // no Configuration toolbar item, because the program starts without a licence.
            using (ProgramHost host = ProgramHost.Start())
            {
                Assert.Single(host.Invoke(() => host.RootWorkItem.Items.FindByType<Module>()));
                Assert.Empty(host.Invoke(() => host.RootWorkItem.WorkItems.FindByType<ControlledWorkItem<ModuleController>>()));
                Assert.Null(host.Invoke(() => ToolbarItem(host, "Configuration")));

                // After the controller runs there is exactly one controller WorkItem, so
                // RunController is the only thing that creates it.
                WorkItem workItem = RunController(host);
                Assert.Single(host.Invoke(() => host.RootWorkItem.WorkItems.FindByType<ControlledWorkItem<ModuleController>>()));
                Control area = host.Invoke(() => ProgramHost.Field<Control>(Controller(workItem), "_area"));
                // Each of these ten views is registered under its type name and placed inside the
                // controller's _area. ExternalDeviceListView is only checked for registration, not
                // for its place in the area.
                foreach (Type view in new[] { typeof(CableListView), typeof(StandardListView), typeof(TransmitterListView),
                    typeof(AntennaView), typeof(AntennaDataViewOptionsView), typeof(AntennaGraphView), typeof(CableGraphView),
                    typeof(StandardGraphView), typeof(ServiceView), typeof(MeasurementView) })
                {
                    Control shown = host.Invoke(() => workItem.SmartParts.Get<Control>(view.Name));
                    Assert.IsType(view, shown);
                    Assert.True(host.Invoke(() => area.Contains(shown)));
                }
                Assert.IsType<ExternalDeviceListView>(host.Invoke(() => workItem.SmartParts["ExternalDeviceListView"]));

                // the Database item brings its area to the front, the Configuration item its own
                host.Invoke(() => ProgramHost.Click(ToolbarItem(host, "Database")));
                // In WinForms, index 0 of a parent's Controls is the control in front, so
                // comparing against Controls[0] tells which area is visible.
                Assert.NotSame(area, host.Invoke(() => area.Parent.Controls[0]));
                host.Invoke(() => ProgramHost.Click(ToolbarItem(host, "Configuration")));
                Assert.Same(area, host.Invoke(() => area.Parent.Controls[0]));
            }
        }

        [Fact]
        public void LibraryListsAreFilledAndTheCableListLocalisedAndSortedByAColumn()
        {
            using (ProgramHost host = ProgramHost.Start())
            {
                WorkItem workItem = RunController(host);
                // Aircell comes first in the default order, and its node is red; SaveLibrary saved
                // it with IsDataValid false.
                AdvTree list = Find<AdvTree>(host, workItem, "CableListView", "_itemList");
                Assert.Equal(new[] { "Aircell", "RG58" }, host.Invoke(() => NodeTexts(list)));
                Assert.Equal(Color.Red, host.Invoke(() => list.Nodes[0].Style.TextColor));
                Assert.Equal(new[] { "Cable name", "Cable type", "Cable manufacturer" },
                    host.Invoke(() => list.Columns.Cast<DevComponents.AdvTree.ColumnHeader>().Select(c => c.Text).ToArray()));

                // the type column sorts by type (RG58 has the smaller type number)
                host.Invoke(() => ProgramHost.Click(list.Columns[1]));
                Assert.Equal(new[] { "RG58", "Aircell" }, host.Invoke(() => NodeTexts(list)));
                // The standard is saved without a name, so only the count is checked.
                Assert.Single(host.Invoke(() => NodeTexts(Find<AdvTree>(host, workItem, "StandardListView", "_itemList"))));
                Assert.Equal(new[] { "Dipole", "TE400" }, host.Invoke(() => NodeTexts(Find<AdvTree>(host, workItem, "AntennaListView", "_itemList"))));
                Assert.Equal(new[] { "GSM" }, host.Invoke(() => NodeTexts(Find<AdvTree>(host, workItem, "ServiceTableListView", "_itemList"))));
                Assert.Equal(new[] { "Survey" }, host.Invoke(() => NodeTexts(Find<AdvTree>(host, workItem, "MeasurementRoutineListView", "_itemList"))));
                Assert.Equal(new[] { "Broadcast" }, host.Invoke(() => NodeTexts(Find<AdvTree>(host, workItem, "TransmitterListView", "_itemList"))));
            }
        }

        [Fact]
        public void CableGraphShowsTheSelectedCableZoomsAndResets()
        {
            using (ProgramHost host = ProgramHost.Start())
            {
                WorkItem workItem = RunController(host);
                AdvTree list = Find<AdvTree>(host, workItem, "CableListView", "_itemList");
                TChart chart = Find<TChart>(host, workItem, "CableGraphView", "_tChart");
                // Nodes[1] is RG58 in the default order (Aircell, RG58), which is the only cable
                // with calibration points.
                host.Invoke(() => list.SelectNode(list.Nodes[1], eTreeAction.Mouse));
                Assert.Equal("RG58", host.Invoke(() => chart.Header.Text));
                // The X values are in Hz: RG58's points at 1 MHz and 1 GHz become 1e6 and 1e9.
                Assert.Equal(new[] { 1e6, 1e9 }, host.Invoke(() => new[] { chart.Series[0].XValues[0], chart.Series[0].XValues.Last }));

                // Show brings the graph of the shown category to the front
                Control graph = host.Invoke(() => workItem.SmartParts.Get<Control>("CableGraphView"));
                Assert.NotSame(graph, host.Invoke(() => graph.Parent.Controls[0]));
                // Show works on the current tab, so the cables category is picked before the
                // button is pressed.
                ShowCategory(host, workItem, "ID_Cables");
                Press(host, workItem, "_showButton");
                Assert.Same(graph, host.Invoke(() => graph.Parent.Controls[0]));

                // a drag to the lower right zooms; the zoomed range becomes the graph's options
                Drag(host, chart, 0.3, 0.7);
                Assert.False(host.Invoke(() => chart.Axes.Bottom.Automatic));
                double zoomedMin = host.Invoke(() => chart.Axes.Bottom.Minimum);
                // The zoomed minimum must stay within the cable's data range of 1 MHz to 1 GHz.
                Assert.InRange(zoomedMin, 1e6, 1e9);

                // a drag back undoes the zoom: the options are reset and the scale is automatic
                Drag(host, chart, 0.7, 0.3);
                Assert.True(host.Invoke(() => chart.Axes.Bottom.Automatic));
            }
        }

        [Fact]
        public void AntennaOptionsFollowTheAntennaAndDriveItsGraph()
        {
            using (ProgramHost host = ProgramHost.Start())
            {
                WorkItem workItem = RunController(host);
                IAntenna dipole = SelectItem<IAntenna>(host, workItem, "AntennaListView", "Dipole");
                Control options = host.Invoke(() => workItem.SmartParts.Get<Control>("AntennaDataViewOptionsView"));
                ComboBox unit = Find<ComboBox>(host, workItem, "AntennaDataViewOptionsView", "_cbUnit");
                TChart chart = Find<TChart>(host, workItem, "AntennaGraphView", "_tChart");
                // The offered units depend on the selected antenna; the dipole's list has no
                // dBOhm.
                Assert.Equal(new[] { "dBi", "dB/m" }, host.Invoke(() => unit.Items.Cast<string>().ToArray()));
                // Before any point lies below it, the zoom minimum field reads 9 kHz.
                Assert.Equal("9 kHz", host.Invoke(() => ZoomMinimum(options)));

                // in dB/m the gain of 10 dBi at 100 MHz is 20·log10(100) − 10 − 29.77 dB/m
                host.Invoke(() => unit.SelectedItem = "dB/m");
                host.Idle();
                Assert.Equal("dB/m", host.Invoke(() => chart.Axes.Left.Title.Caption));
                // Precision 2 compares after rounding to two decimals, so 40 − 10 − 29.77 = 0.23
                // must come out to 0.23 in the chart series.
                Assert.Equal(0.23, host.Invoke(() => chart.Series[0].YValues[0]), 2);
                // The values grid shows the same converted number as text, followed by the unit,
                // and the number is parsed back out of it.
                string shown = host.Invoke(() => (string)Find<DataGridView>(host, workItem, "AntennaView", "_valuesGrid").Rows[0].Cells[1].Value);
                Assert.EndsWith(" dB/m", shown);
                Assert.Equal(0.23, double.Parse(shown.Split(' ')[0]), 2);

                // The line width combo holds byte items, so a byte must be selected, not an int.
                host.Invoke(() => Find<ComboBox>(options, "_cbLineWidth").SelectedItem = (byte)3);
                host.Invoke(() => ((DevComponents.DotNetBar.ColorPickerButton)Find<Control>(options, "_cpLineColor")).SelectedColor = Color.Blue);
                Assert.Equal(3, host.Invoke(() => chart.Series[0].LinePen.Width));
                Assert.Equal(Color.Blue.ToArgb(), host.Invoke(() => chart.Series[0].LinePen.Color.ToArgb()));

                // a point below the range widens it (5 kHz = 0.005 MHz)
                host.Invoke(() => dipole.CalibrationPoints.TryAdd(new AntennaCalibrationPointEntry(5,
                    UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.KiloHertz), 1,
                    UnitFlyweightFactory.Instance.GetAntennaFactorUnit(AntennaFactorUnitKeys.DezibelIsotropic))));
                host.Idle();
                // The new minimum is shown in MHz, the unit of the bottom axis, so 5 kHz reads as
                // 0.005 MHz.
                Assert.Equal("0.005 MHz", host.Invoke(() => ZoomMinimum(options)));
                Assert.Equal(0.005, host.Invoke(() => chart.Axes.Bottom.Minimum), 6);

                // a TE400 shutdown antenna is shown in dBOhm, also after a reset; the antenna
                // shown next leaves dBOhm, which it does not list
                SelectItem<IAntenna>(host, workItem, "AntennaListView", "TE400");
                // The default button resets the graph options, and the TE400 still shows dBOhm
                // after the reset.
                host.Invoke(() => ProgramHost.Click(options, "_btnDefault"));
                host.Idle();
                Assert.Equal("dBOhm", host.Invoke(() => chart.Axes.Left.Title.Caption));
                SelectItem<IAntenna>(host, workItem, "AntennaListView", "Dipole");
                Assert.Equal("dB/m", host.Invoke(() => chart.Axes.Left.Title.Caption));
                // The unit combo also falls back to dB/m, the unit chosen earlier in this test.
                Assert.Equal("dB/m", host.Invoke(() => unit.Text));
            }
        }

        [Fact]
        public void CalibrationPointIsAddedThroughTheDialogAndARefusedOneReported()
        {
            using (ProgramHost host = ProgramHost.Start())
            {
                WorkItem workItem = RunController(host);
                IAntenna dipole = SelectItem<IAntenna>(host, workItem, "AntennaListView", "Dipole");
                // The dB/m unit chosen here decides which input type the calibration point dialog
                // preselects.
                host.Invoke(() => Find<ComboBox>(host, workItem, "AntennaDataViewOptionsView", "_cbUnit").SelectedItem = "dB/m");

                // the area starts on the antennas; shown in dB/m, the dialog offers the electric
                // antenna factor; 100 MHz is taken
                string error = null;
                string inputType = null;
                // There are three answers but only two forms. The third answer goes to the
                // calibration dialog a second time. AnswerDialogs only skips a form it has just
                // answered, and once the message box closes, the calibration dialog is again the
                // last open modal form.
                AnswerDialogs(host,
                    dialog => { inputType = Find<ComboBox>(dialog, "cbInputType").Text; EnterPoint(dialog, "100", "btnAdd"); },
                    box => { error = ProgramHost.MessageText(box); Close(box); },
                    dialog => EnterPoint(dialog, "200", "btnEdit"));
                Press(host, workItem, "_addButton");
                Assert.Equal("Antenna table electric antenna factor", inputType);
                Assert.Equal("An entry at this frequency already exists", error);
                IAntennaCalibrationPointEntry added = host.Invoke(() => dipole.CalibrationPoints.Cast<IAntennaCalibrationPointEntry>().Last());
                // The stored frequency is converted to Hz so that the check does not depend on the
                // unit the entry keeps.
                Assert.Equal(200e6, added.Frequency.Convert(added.FrequencyUnit, UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz)));
                // 55 is the value EnterPoint always types.
                Assert.Equal(55f, added.CalValue);
                Assert.Equal("dB/m", added.AntennaFactorUnit.ToString());

                // after a point is added, a newly typed frequency stays when the input type changes
                AnswerDialogs(host, dialog =>
                {
                    EnterPoint(dialog, "300", "btnAdd");
                    Find<TextBox>(dialog, "tbFrequencyValue").Text = "400";
                    // Input type index 0 stores the point in dBi, as the assertion below shows.
                    Find<ComboBox>(dialog, "cbInputType").SelectedIndex = 0;
                    Find<Button>(dialog, "btnEdit").PerformClick();
                });
                Press(host, workItem, "_addButton");
                added = host.Invoke(() => dipole.CalibrationPoints.Cast<IAntennaCalibrationPointEntry>().Last());
                Assert.Equal(400e6, added.Frequency.Convert(added.FrequencyUnit, UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz)));
                Assert.Equal("dBi", added.AntennaFactorUnit.ToString());

                // a TE400 shutdown antenna is shown in dBOhm: the dialog offers the transfer impedance
                SelectItem<IAntenna>(host, workItem, "AntennaListView", "TE400");
                // The dialog is closed with OK without entering anything. Only the preselected
                // input type matters here.
                AnswerDialogs(host, dialog => { inputType = Find<ComboBox>(dialog, "cbInputType").Text; Close(dialog); });
                Press(host, workItem, "_addButton");
                Assert.Equal("Antenna table transfer impedance", inputType);
            }
        }

        [Fact]
        public void ServiceTableIsEditedAndAWrongRbwRefused()
        {
            using (ProgramHost host = ProgramHost.Start())
            {
                WorkItem workItem = RunController(host);
                IServiceTable table = SelectItem<IServiceTable>(host, workItem, "ServiceTableListView", "GSM");
                DataGridView grid = Find<DataGridView>(host, workItem, "ServiceView", "_valuesGrid");
                ShowCategory(host, workItem, "ID_ConfigurationServiceTables");
                // GSM was saved with one service, so Add makes the second row, row 1.
                Press(host, workItem, "_addButton");
                Assert.Equal(2, host.Invoke(() => grid.Rows.Count));

                // The cells are set as text with units, as the user would type them. 1900 MHz is
                // stored as 1.9e9 Hz, the same as the 1.9 GHz it equals.
                host.Invoke(() =>
                {
                    grid.Rows[1].Cells["_colServiceName"].Value = "DCS";
                    grid.Rows[1].Cells["_colFrequencyLow"].Value = "1.7 GHz";
                    grid.Rows[1].Cells["_colFrequencyHigh"].Value = "1900 MHz";
                    grid.Rows[1].Cells["_colRbw"].Value = "100 kHz";
                });
                IServiceTableEntry entry = host.Invoke(() => table.Services.Cast<IServiceTableEntry>().Last());
                Assert.Equal("DCS", entry.ServiceName);
                Assert.Equal(1.7e9, entry.FrequencyLow.Convert(entry.UnitFrequencyLow, UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz)));
                Assert.Equal(1.9e9, entry.FrequencyHigh.Convert(entry.UnitFrequencyHigh, UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz)));
                Assert.Equal(100e3, entry.ServiceRBW.Convert(entry.UnitRBW, UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz)));

                // 7 kHz is no RBW of the device: refused with the table's reason, the cell restored
                string error = null;
                // The answer is set up before the edit, because the refusal opens a modal message
                // box that would otherwise block the Invoke.
                AnswerDialogs(host, box => { error = ProgramHost.MessageText(box); Close(box); });
                host.Invoke(() => grid.Rows[1].Cells["_colRbw"].Value = "7 kHz");
                Assert.Equal("The RBW value is not available", error);
                Assert.Equal("100 kHz", host.Invoke(() => grid.Rows[1].Cells["_colRbw"].Value));
                Assert.Equal(100e3, entry.ServiceRBW.Convert(entry.UnitRBW, UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz)));
            }
        }

        [Fact]
        public void MeasurementRoutineStepIsEdited()
        {
            using (ProgramHost host = ProgramHost.Start())
            {
                WorkItem workItem = RunController(host);
                IMeasurementRoutine routine = SelectItem<IMeasurementRoutine>(host, workItem, "MeasurementRoutineListView", "Survey");
                DataGridView grid = Find<DataGridView>(host, workItem, "MeasurementView", "_valuesGrid");
                // Survey holds exactly one step, made by SetupSequences.AddNew in SaveLibrary, so
                // Single would throw otherwise.
                ISetupSequenceEntry step = host.Invoke(() => routine.SetupSequences.Cast<ISetupSequenceEntry>().Single());
                Assert.Equal("Level", host.Invoke(() => grid.Rows[0].Cells["_colSetup"].Value));

                host.Invoke(() =>
                {
                    // The measure time text is hours:minutes:seconds, so 00:01:30 is stored as
                    // 1·60 + 30 = 90.
                    grid.Rows[0].Cells["_colMeasureTime"].Value = "00:01:30";
                    // Combo cells are set to the localised display text from LanguagePicker, not
                    // to the enum values.
                    grid.Rows[0].Cells["_colStoringCondition"].Value = LanguagePicker.Instance.GetValueForID("ID_MeasurementStoringConditionTime");
                    grid.Rows[0].Cells["_colText"].Value = "Roof";
                    grid.Rows[0].Cells["_colAutoNextStep"].Value = LanguagePicker.Instance.GetValueForID("ID_MeasurementAutomaticStepON");
                });
                Assert.Equal(StoringConditions.RunTime, step.StoringCondition);
                Assert.Equal(90, step.MeasureTime);
                Assert.Equal("Roof", step.Text);
                Assert.Equal(AutoNextSteps.On, step.AutoNextStep);

                // storing by the user while the step goes on by itself is refused; forcing it
                // switches the automatic step off
                AnswerDialogs(host, question => Close(question, DialogResult.Yes));
                host.Invoke(() => grid.Rows[0].Cells["_colStoringCondition"].Value = LanguagePicker.Instance.GetValueForID("ID_MeasurementStoringConditionUser"));
                Assert.Equal(StoringConditions.UserDefined, step.StoringCondition);
                Assert.Equal(AutoNextSteps.Off, step.AutoNextStep);
            }
        }

        [Fact]
        public void RenameOfALinkedItemAsksFirst()
        {
            using (ProgramHost host = ProgramHost.Start())
            {
                WorkItem workItem = RunController(host);
                IServiceTable table = SelectItem<IServiceTable>(host, workItem, "ServiceTableListView", "GSM");
                // The library is taken from the table's Parent so that setups and routines can be
                // checked after the rename.
                ILibraryBase library = (ILibraryBase)table.Parent;
                DataGridView header = Find<DataGridView>(host, workItem, "ServiceView", "_headerGrid");

                // an unlinked item is renamed at once
                IMeasurementRoutine routine = SelectItem<IMeasurementRoutine>(host, workItem, "MeasurementRoutineListView", "Survey");
                host.Invoke(() => Find<DataGridView>(host, workItem, "MeasurementView", "_headerGrid").Rows[0].Cells[1].Value = "Roof survey");
                Assert.Equal("Roof survey", routine.LongName);

                // the setup "Level" names the table, and the routine's step names the setup
                string[] listed = null;
                // The first rename is cancelled, and the confirmation lists what the rename would
                // change and what it would delete. A routine's step is listed as routine name,
                // colon, setup name.
                AnswerDialogs(host, confirm =>
                {
                    listed = new[] { "_lbItemsToBeModified", "_lbItemsToBeDeleted" }.Select(n => ListedItems(confirm, n)).ToArray();
                    Close(confirm, DialogResult.Cancel);
                });
                host.Invoke(() => header.Rows[0].Cells[1].Value = "UMTS");
                Assert.Equal(new[] { "Level", "Roof survey: Level" }, listed);
                Assert.Equal("GSM", table.LongName);
                // Cancelling also restores the old name in the header cell.
                Assert.Equal("GSM", host.Invoke(() => header.Rows[0].Cells[1].Value));

                // confirmed, the setup stays (it only loses its link), its step goes, and so does
                // the routine that is left without a step
                string invalid = null;
                // OK confirms the rename. The dialog that follows lists the routine left without
                // steps, and it is also closed with OK.
                AnswerDialogs(host, confirm => Close(confirm), empty => { invalid = ListedItems(empty, "_lbInvalidItems"); Close(empty); });
                host.Invoke(() => header.Rows[0].Cells[1].Value = "UMTS");
                Assert.Equal("UMTS", table.LongName);
                Assert.Equal("Roof survey", invalid);
                Assert.Equal("Level", library.Setups.Cast<IItemLongNameBase>().Single().LongName);
                Assert.Empty(library.MeasurementRoutines);
            }
        }

        [Fact]
        public void CategoryButtonsFollowTheServiceGrids()
        {
            using (ProgramHost host = ProgramHost.Start())
            {
                WorkItem workItem = RunController(host);
                SelectItem<IServiceTable>(host, workItem, "ServiceTableListView", "GSM");
                ShowCategory(host, workItem, "ID_ConfigurationServiceTables");
                DataGridView grid = Find<DataGridView>(host, workItem, "ServiceView", "_valuesGrid");

                host.Invoke(() => Find<DataGridView>(host, workItem, "ServiceView", "_headerGrid").Focus());
                host.Idle();
                // The three buttons are Add, Edit and Delete, each written as True or False. With
                // the header grid focused, all three are off.
                Assert.Equal("False,False,False", CategoryButtons(host, workItem));
                host.Invoke(() => { grid.ClearSelection(); grid.Rows[0].Selected = true; });
                // Selecting a row while the header grid keeps focus turns on Edit only.
                Assert.Equal("False,True,False", CategoryButtons(host, workItem));
                host.Invoke(() => grid.Focus());
                host.Idle();
                // Once the values grid itself has focus, all three buttons are on.
                Assert.Equal("True,True,True", CategoryButtons(host, workItem));
            }
        }

        #region the library, the controller and the user's hand

        /// <summary>
        /// A small library as a user's file holds it, named in the user settings: two cables (one
        /// invalid), a standard, two antennas, a service table that a setup names, a routine
        /// whose one step names that setup and a transmitter table.
        /// </summary>
        private static void SaveLibrary()
        {
            // The unit objects come from one shared factory instance. The same instance is used in
            // the assertions for conversions and unit names.
            UnitFlyweightFactory units = UnitFlyweightFactory.Instance;
            Configuration library = new Configuration();
            ThirdPartyCable rg58 = new ThirdPartyCable("RG58");
            rg58.TrySetTypeNumber("T-1");
            rg58.TrySetManufacturer("Acme");
            rg58.CalibrationPoints.TryAdd(new CableCalibrationPointEntry(1, units.GetCombinedSIUnit(CombinedSIUnitKeys.MegaHertz), -0.5f, units.GetCableAttenuationUnit(CableFactorUnitKeys.Dezibel)));
            rg58.CalibrationPoints.TryAdd(new CableCalibrationPointEntry(1, units.GetCombinedSIUnit(CombinedSIUnitKeys.GigaHertz), -6f, units.GetCableAttenuationUnit(CableFactorUnitKeys.Dezibel)));
            ThirdPartyCable aircell = new ThirdPartyCable("Aircell");
            aircell.TrySetTypeNumber("T-9");
            // The invalid cable is the one the list view shows in red.
            aircell.IsDataValid = false;
            library.Cables.TryAdd(rg58);
            library.Cables.TryAdd(aircell);
            library.Standards.TryAdd(new UserStandard());
            JalvanorAntenna dipole = new JalvanorAntenna("Dipole", FieldType.ElectricAntennaFactor);
            dipole.CalibrationPoints.TryAdd(new AntennaCalibrationPointEntry(100, units.GetCombinedSIUnit(CombinedSIUnitKeys.MegaHertz), 10, units.GetAntennaFactorUnit(AntennaFactorUnitKeys.DezibelIsotropic)));
            library.Antennas.TryAdd(dipole);
            library.Antennas.TryAdd(new JalvanorAntenna("TE400", FieldType.TE400_Shutdown));
            ServiceTable gsm = new ServiceTable("GSM");
            gsm.Services.AddNew();
            library.ServiceTables.TryAdd(gsm);
            // The setup's text is INI content whose ServiceTable key names GSM. This is the link
            // that makes the rename of GSM affect the setup and the routine step that uses it.
            library.Setups.TryAdd(new SetupLevel("Level", "[Common]\r\nServiceTable=GSM\r\n"));
            MeasurementRoutine survey = new MeasurementRoutine("Survey");
            library.MeasurementRoutines.TryAdd(survey);
            // The step is added after the routine is in the library; its setup column shows Level,
            // the library's only setup.
            survey.SetupSequences.AddNew();
            library.TransmitterTables.TryAdd(new TransmitterTable("Broadcast"));

            // A fresh folder per call, so each test reads its own copy of the library.
            string file = Path.Combine(TestFolders.Create(), "Configuration.srmlib");
            library.Save(file);
            // The controller opens the library file named in this setting when it runs, so the
            // setting must be set before RunController starts it.
            SRMUserSettings.Instance.SelectedConfigurationLibraryFile = file;
        }

        /// <summary>
        /// The controller in a WorkItem under the root, as Module.Load would run it with a licence,
        /// on the library of SaveLibrary.
        /// </summary>
        private static WorkItem RunController(ProgramHost host)
        {
            // The library is saved first, outside the UI thread, because Run reads the file the
            // settings point to.
            SaveLibrary();
            return host.Invoke(() =>
            {
                // AddNew makes the controller's WorkItem a child of the root, where the licensed
                // module would put it.
                ControlledWorkItem<ModuleController> workItem = host.RootWorkItem.WorkItems.AddNew<ControlledWorkItem<ModuleController>>();
                workItem.Controller.Run();
                return (WorkItem)workItem;
            });
        }

        private static ModuleController Controller(WorkItem workItem)
        {
            return ((ControlledWorkItem<ModuleController>)workItem).Controller;
        }

        private static DevComponents.DotNetBar.BaseItem ToolbarItem(ProgramHost host, string text)
        {
            // SingleOrDefault returns null when the toolbar has no item with that text, which is
            // how the first test checks that the item is missing.
            return host.Shell.MainToolbar.Items.Cast<DevComponents.DotNetBar.BaseItem>().SingleOrDefault(i => i.Text == text);
        }

        /// <summary>
        /// Selects the item in the list of its category, as the user does.
        /// </summary>
        private static T SelectItem<T>(ProgramHost host, WorkItem workItem, string list, string name) where T : IItemLongNameBase
        {
            AdvTree tree = Find<AdvTree>(host, workItem, list, "_itemList");
            T item = host.Invoke(() =>
            {
                // Single throws if the list has no node with that text or more than one, so a name
                // missing from the library fails here.
                Node node = tree.Nodes.Cast<Node>().Single(n => n.Text == name);
                // eTreeAction.Mouse makes the selection count as a user's click.
                tree.SelectNode(node, eTreeAction.Mouse);
                // The node's Tag is the library item, cast to the caller's interface.
                return (T)node.Tag;
            });
            host.Idle();
            return item;
        }

        /// <summary>
        /// Chooses the tab of a category in the area.
        /// </summary>
        private static void ShowCategory(ProgramHost host, WorkItem workItem, string textId)
        {
            host.Invoke(() =>
            {
                TabControl categories = ProgramHost.Field<TabControl>(Controller(workItem), "_categories");
                // Tabs are matched by their localised caption, looked up from the text ID.
                categories.SelectedTab = categories.TabPages.Cast<TabPage>().Single(p => p.Text == LanguagePicker.Instance.GetValueForID(textId));
            });
            host.Idle();
        }

        private static void Press(ProgramHost host, WorkItem workItem, string button)
        {
            host.Invoke(() => ProgramHost.Click(Controller(workItem), button));
        }

        /// <summary>
        /// Whether Add, Edit and Delete are enabled.
        /// </summary>
        private static string CategoryButtons(ProgramHost host, WorkItem workItem)
        {
            // The Enabled flags of the buttons, in the order Add, Edit, Delete, joined with
            // commas.
            return host.Invoke(() => string.Join(",", new[] { "_addButton", "_editButton", "_deleteButton" }.Select(b => ProgramHost.Field<Button>(Controller(workItem), b).Enabled)));
        }

        private static string ListedItems(Form dialog, string list)
        {
            // The list box items are strings, joined with commas; for a single item this is just
            // its text.
            return string.Join(",", Find<ListBox>(dialog, list).Items.Cast<string>());
        }

        private static T Find<T>(ProgramHost host, WorkItem workItem, string view, string name) where T : Control
        {
            return host.Invoke(() => Find<T>(workItem.SmartParts.Get<Control>(view), name));
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls by name, and Single requires exactly one match.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static string ZoomMinimum(Control options)
        {
            // The minimum value and its unit, joined with a space, e.g. "9 kHz".
            return Find<TextBox>(options, "_tbFreqMinValue").Text + " " + Find<ComboBox>(options, "_cbFreqMinUnit").Text;
        }

        private static string[] NodeTexts(AdvTree list)
        {
            return list.Nodes.Cast<Node>().Select(n => n.Text).ToArray();
        }

        private static void Call(object target, string method, params object[] args)
        {
            // Instance and NonPublic flags let this reach the protected mouse handlers of a
            // control.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
        }

        /// <summary>
        /// A left drag with the mouse across the chart, between the given fractions of its size.
        /// </summary>
        private static void Drag(ProgramHost host, Control chart, double from, double to)
        {
            host.Invoke(() =>
            {
                // Both ends use the same fraction of width and height, so the drag runs along the
                // chart's diagonal.
                Point a = new Point((int)(chart.Width * from), (int)(chart.Height * from));
                Point b = new Point((int)(chart.Width * to), (int)(chart.Height * to));
                // The handlers are called directly, in the order down, one move, up, so no real
                // mouse input is needed.
                Call(chart, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, a.X, a.Y, 0));
                Call(chart, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, b.X, b.Y, 0));
                Call(chart, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, b.X, b.Y, 0));
            });
            host.Idle();
        }

        /// <summary>
        /// Fills the calibration point dialog (frequency in MHz, 55 as value) and clicks a button.
        /// </summary>
        private static void EnterPoint(Form dialog, string megaHertz, string button)
        {
            Find<TextBox>(dialog, "tbFrequencyValue").Text = megaHertz;
            // Setting the index from the enum value relies on the unit combo listing its units in
            // enum order.
            Find<ComboBox>(dialog, "cbFrequencyUnit").SelectedIndex = (int)CombinedSIUnitKeys.MegaHertz;
            Find<TextBox>(dialog, "tbFactorValue").Text = "55";
            Find<Button>(dialog, button).PerformClick();
        }

        private static void Close(Form dialog, DialogResult result = DialogResult.OK)
        {
            // Setting DialogResult on a modal form closes it; OK is the default answer.
            dialog.DialogResult = result;
        }

        /// <summary>
        /// Answers the modal dialogs that open from now on, in their order, as the user would; a
        /// dialog beyond them is cancelled (until the program closes), so no test waits for ever.
        /// </summary>
        private static void AnswerDialogs(ProgramHost host, params Action<Form>[] steps)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            host.Invoke(() =>
            {
                // Only one timer answers at a time. The previous test's or call's timer is
                // disposed so its leftover steps cannot answer the new dialogs.
                if (s_answering != null)
                {
                    s_answering.Dispose();
                }
                // The timer is a WinForms timer made on the UI thread. It ticks every 100 ms, also
                // inside a dialog's modal message loop.
                Timer timer = s_answering = new Timer { Interval = 100 };
                // the program's UI thread outlives this program: the answers end with it
                host.Shell.FormClosed += (s, e) => timer.Dispose();
                // The last form that was answered. Repeated ticks while that form is still open do
                // not take another step for it.
                Form last = null;
                timer.Tick += (s, e) =>
                {
                    // The newest visible modal form counts as the open dialog. When a nested
                    // dialog closes, its owner becomes newest again and gets the next step.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (dialog == null || dialog == last)
                    {
                        return;
                    }
                    last = dialog;
                    // When the queue is empty, any further dialog is cancelled.
                    Action<Form> step = queue.Count > 0 ? queue.Dequeue() : d => d.DialogResult = DialogResult.Cancel;
                    // the step runs after the tick, so a dialog that it opens is answered too
                    dialog.BeginInvoke(new Action(() => step(dialog)));
                };
                timer.Start();
            });
        }

        /// <summary>
        /// Shared by all tests, which do not run in parallel, so one field is enough to find the
        /// timer to replace.
        /// </summary>
        private static Timer s_answering;

        #endregion
    }
}
