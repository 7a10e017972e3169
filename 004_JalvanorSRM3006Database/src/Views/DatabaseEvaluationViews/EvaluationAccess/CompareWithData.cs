/*
 * Supplies the expandable panel title for ICompareWithData; the getter always returns an empty
 * string, and the GlobalizedProperty attribute attaches a display name to it.
 */
using System;
using System.Windows.Forms;
using Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.Interfaces;
using SRMUserControls;

namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationAccess
{
  public class CompareWithData : GlobalizedObject, ICompareWithData
  {
    [GlobalizedProperty(DisplayName = "ID_CompareWithTitleText")]
    public string ExpandablePanelTitle
    {
      get
      {
        return String.Empty;
      }
    }
  }
}
