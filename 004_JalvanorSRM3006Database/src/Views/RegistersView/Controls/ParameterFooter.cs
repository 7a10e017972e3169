/*
 * Fills a footer grid of caption and value labels from an IParameterFooterData, arranged as four
 * groups of three rows split by three separator images. Show stores the data, copies the twelve
 * captions and twelve values into their labels, then calls AdjustHeight. AdjustHeight reads the
 * stored data's NumberOfRows to decide whether the third row stays visible, and resizes the
 * separators and the control to match. Passing null blanks every label through Clear instead and
 * leaves the height unchanged.
 */
using System.Drawing;
using System.Windows.Forms;
using Jalvanor.SRM3006.Database.Views.RegistersView.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.Controls
{
  public partial class ParameterFooter : UserControl
  {
    /// <summary>
    /// Last object passed to Show, including null. AdjustHeight reads its NumberOfRows, so it must
    /// be assigned before that call.
    /// </summary>
    private IParameterFooterData _parameterFooterData;

    public ParameterFooter()
    {
      InitializeComponent();
    }

    /// <summary>
    /// A null argument clears all labels but does not resize the control or its separators.
    /// </summary>
    public void Show(IParameterFooterData aParameterFooterData)
    {
      _parameterFooterData = aParameterFooterData;

      if (_parameterFooterData != null)
      {
        // Suspending the table's layout while the 24 label texts change lets the grid lay out
        // once, at ResumeLayout, instead of after each assignment.
        tableLayoutPanel4.SuspendLayout();
        {
          labelDatasetFooterParam11.Text = _parameterFooterData.Parameter11Text;
          labelDatasetFooterParam12.Text = _parameterFooterData.Parameter12Text;
          labelDatasetFooterParam13.Text = _parameterFooterData.Parameter13Text;

          labelDatasetFooterParam21.Text = _parameterFooterData.Parameter21Text;
          labelDatasetFooterParam22.Text = _parameterFooterData.Parameter22Text;
          labelDatasetFooterParam23.Text = _parameterFooterData.Parameter23Text;

          labelDatasetFooterParam31.Text = _parameterFooterData.Parameter31Text;
          labelDatasetFooterParam32.Text = _parameterFooterData.Parameter32Text;
          labelDatasetFooterParam33.Text = _parameterFooterData.Parameter33Text;

          labelDatasetFooterParam41.Text = _parameterFooterData.Parameter41Text;
          labelDatasetFooterParam42.Text = _parameterFooterData.Parameter42Text;
          labelDatasetFooterParam43.Text = _parameterFooterData.Parameter43Text;

          labelDatasetFooterParamValue11.Text = _parameterFooterData.Parameter11;
          labelDatasetFooterParamValue12.Text = _parameterFooterData.Parameter12;
          labelDatasetFooterParamValue13.Text = _parameterFooterData.Parameter13;

          labelDatasetFooterParamValue21.Text = _parameterFooterData.Parameter21;
          labelDatasetFooterParamValue22.Text = _parameterFooterData.Parameter22;
          labelDatasetFooterParamValue23.Text = _parameterFooterData.Parameter23;

          labelDatasetFooterParamValue31.Text = _parameterFooterData.Parameter31;
          labelDatasetFooterParamValue32.Text = _parameterFooterData.Parameter32;
          labelDatasetFooterParamValue33.Text = _parameterFooterData.Parameter33;

          labelDatasetFooterParamValue41.Text = _parameterFooterData.Parameter41;
          labelDatasetFooterParamValue42.Text = _parameterFooterData.Parameter42;
          labelDatasetFooterParamValue43.Text = _parameterFooterData.Parameter43;
        }

        tableLayoutPanel4.ResumeLayout();

        labelDatasetFooterParamValue11.Text = _parameterFooterData.Parameter11;
        labelDatasetFooterParamValue12.Text = _parameterFooterData.Parameter12;
        labelDatasetFooterParamValue13.Text = _parameterFooterData.Parameter13;

        labelDatasetFooterParamValue21.Text = _parameterFooterData.Parameter21;
        labelDatasetFooterParamValue22.Text = _parameterFooterData.Parameter22;
        labelDatasetFooterParamValue23.Text = _parameterFooterData.Parameter23;

        labelDatasetFooterParamValue31.Text = _parameterFooterData.Parameter31;
        labelDatasetFooterParamValue32.Text = _parameterFooterData.Parameter32;
        labelDatasetFooterParamValue33.Text = _parameterFooterData.Parameter33;

        labelDatasetFooterParamValue41.Text = _parameterFooterData.Parameter41;
        labelDatasetFooterParamValue42.Text = _parameterFooterData.Parameter42;
        labelDatasetFooterParamValue43.Text = _parameterFooterData.Parameter43;

        AdjustHeight();
      }
      else
        Clear();
    }

    /// <summary>
    /// Only the height changes; the position and width are passed back unchanged to SetBounds.
    /// </summary>
    private void AdjustHeight()
    {
      int height = Bounds.Height;
      if (_parameterFooterData != null)
      {
        // Three rows cut the control at the top of the placeholder label, which sits below the
        // third row. Any other count cuts at the top of the third row, hiding it. In the designer
        // layout these tops are 57 and 38 pixels.
        if (_parameterFooterData.NumberOfRows == 3)
          height = labelPlaceHolder.Top;
        else
          height = labelDatasetFooterParamValue13.Top;

        // When the target height already equals the current one, neither the separators nor the
        // bounds are touched.
        if (height != Bounds.Height)
        {
          // The separators are made 6 pixels shorter than the control: a 57-pixel control gets
          // 51-pixel separators. Adding the 6 back restores the control height.
          height -= 6;
          pictureBox4.Size = new Size(3, height);
          pictureBox5.Size = new Size(3, height);
          pictureBox6.Size = new Size(3, height);
          height += 6;
          SetBounds(Bounds.X, Bounds.Y, Bounds.Width, height);
        }
      }
    }

    /// <summary>
    /// Blanks every caption and value label. It does not reset the stored data or the control's
    /// height, so the last layout from AdjustHeight remains in place.
    /// </summary>
    public void Clear()
    {
      labelDatasetFooterParam11.Text = string.Empty;
      labelDatasetFooterParam12.Text = string.Empty;
      labelDatasetFooterParam13.Text = string.Empty;

      labelDatasetFooterParam21.Text = string.Empty;
      labelDatasetFooterParam22.Text = string.Empty;
      labelDatasetFooterParam23.Text = string.Empty;

      labelDatasetFooterParam31.Text = string.Empty;
      labelDatasetFooterParam32.Text = string.Empty;
      labelDatasetFooterParam33.Text = string.Empty;

      labelDatasetFooterParam41.Text = string.Empty;
      labelDatasetFooterParam42.Text = string.Empty;
      labelDatasetFooterParam43.Text = string.Empty;

      labelDatasetFooterParamValue11.Text = string.Empty;
      labelDatasetFooterParamValue12.Text = string.Empty;
      labelDatasetFooterParamValue13.Text = string.Empty;

      labelDatasetFooterParamValue21.Text = string.Empty;
      labelDatasetFooterParamValue22.Text = string.Empty;
      labelDatasetFooterParamValue23.Text = string.Empty;

      labelDatasetFooterParamValue31.Text = string.Empty;
      labelDatasetFooterParamValue32.Text = string.Empty;
      labelDatasetFooterParamValue33.Text = string.Empty;

      labelDatasetFooterParamValue41.Text = string.Empty;
      labelDatasetFooterParamValue42.Text = string.Empty;
      labelDatasetFooterParamValue43.Text = string.Empty;
    }
  }
}
