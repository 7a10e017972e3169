/*
 * Prepares the unit and number format choices for a database data option view. The constructor
 * reads the display unit level from the object model's view options once. It turns every unit the
 * converter allows for that level into display text and records the current unit's text as the
 * selection. The number format list holds two fixed entries, with the second one preselected. The
 * properties only return these prepared values, so later changes to the view options show up only
 * in a newly built instance.
 */
using System;
using Jalvanor.SRM3006.Database.Services;
using System.Collections.Generic;
using Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using SRMUserControls;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Library;

namespace Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.OptionAccess
{
   public class UnitInfoData: GlobalizedObject, IUnitInfoData
    {
       #region Private Fields

       List<String> _numberFormat;
       string _selectedNumberFormat;
       string _selectedUnit;
       List<String> _unit;
       IObjectModelService _objectModelInstance;
       #endregion Private Fields

       #region Public Constructors

       public UnitInfoData(IObjectModelService aObjectModelInstance)
       {
           _objectModelInstance = aObjectModelInstance;

           _unit = new List<string>();
           _numberFormat = new List<string>();

           SRMUnit aSrmDisplayUnit = _objectModelInstance.ViewOptions.DisplayUnitLevel;

           foreach (SRMUnit item in JalvanorConverter.AllowedUnits(aSrmDisplayUnit))
           {
               // mW_per_m2 gets an extra leading "m" on its converter text. The selected unit
               // below is formed by the same rule, so it reads the same way as the list entry.
               if (item != SRMUnit.mW_per_m2)
               {
                   _unit.Add(JalvanorConverter.ToString(item));
               }
               else
               {
                   _unit.Add("m" + JalvanorConverter.ToString(item));
               }
           }
           if (aSrmDisplayUnit != SRMUnit.mW_per_m2)
           {
               _selectedUnit = JalvanorConverter.ToString(aSrmDisplayUnit);
           }
           else
           {
               _selectedUnit = "m" + JalvanorConverter.ToString(aSrmDisplayUnit);
           }
           _numberFormat.Add("wissenschaftlich");
           _numberFormat.Add("sonstiges");
           _selectedNumberFormat = "sonstiges";
       }

       #endregion Public Constructors

       #region Public Properties

       [GlobalizedProperty(DisplayName = "ID_UnitTitle")]
       public string UnitTitle
       {
           // Always empty; only the heading label from the attribute is shown.
           get { return string.Empty; }
       }

       public string SelectedUnit
       {
           get { return _selectedUnit; }
       }

       [GlobalizedProperty(DisplayName = "ID_UnitText")]
       public IList<string> Unit
       {
           get { return _unit; }
       }

       public string SelectedNumberFormat
       {
           get { return _selectedNumberFormat; }
       }

       [GlobalizedProperty(DisplayName = "ID_NumberFormat")]
       public IList<string> NumberFormat
       {
           get { return _numberFormat; }
       }
       #endregion Public Properties
   }
}
