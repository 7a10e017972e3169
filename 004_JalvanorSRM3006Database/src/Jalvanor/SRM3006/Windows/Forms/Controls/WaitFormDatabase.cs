using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseMainView;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Device_Communication;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Services;
using Jalvanor.SRM3006.Windows.Forms.Wizard;
using Alritra.Logging;

namespace Jalvanor.SRM3006.Windows.Forms.Controls
  {
  /// <summary>
  /// Wait Form mit eigener Daten-Verwaltung und Aktionen, wenn Daten empfangen bzw. geschrieben werden.
  /// <para>ACHTUNG: Aktuell (25.10.2017) werden aber die Aktionen aus 'DatabaseMainViewPresenter' abgearbeitet.</para>
  /// </summary>
  public class WaitFormDatabase : ALRITRA2007Form
    {
    #region private Constants

    /// <summary>
    /// Thirty spokes at 12 degrees each (degreesPerSpoke) make exactly one full circle, since 30 * 12 =
    /// 360.
    /// </summary>
    private const Int32 Ticks = 30;
    private const Int32 InnerCircleRadius = 8;
    private const Int32 OuterCircleRadius = 25;
    private const Int32 TimerInterval = 100;

    #endregion private Constants

    #region private fields

    /// <summary>
    /// Set by the first Cancel press. It decides whether the completed worker leaves the form open
    /// with an OK button or closes it.
    /// </summary>
    private bool _isCommunicationCancel;
    private int _actualTick;
    private System.Timers.Timer _timer;
    private int _timerSleep;
    private int _eventCounter;
    private readonly Color AnimationColor = Color.FromArgb(104, 151, 34);

    private readonly DatabaseMainViewPresenter _presenter;
    private DeviceMemoryCmd _deviceMemoryCmd;
    private Form _parent;
    private readonly EventArgs<IMeasurementNewAlritra> _argsReadInfoDataset;
    private readonly EventArgs<KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra>> _argsReadDeviceMemorySub;
    private readonly EventArgs<List<IMeasurementNewAlritra>> _argsIdxEntriesOfInterest;

    #endregion private fields

    #region constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="WaitFormDatabase"/> class.
    /// </summary>
    /// <param name="parent">Parent-Fenster</param>
    /// <param name="presenter">Database-Presenter</param>
    /// <param name="deviceMemoryCmd">Database-Command</param>
    public WaitFormDatabase( Form parent, DatabaseMainViewPresenter presenter, DeviceMemoryCmd deviceMemoryCmd )
      {
      _presenter = presenter;
      // The timer starts in here, during construction, not in ShowDialog. In the chained
      // constructors the args field is assigned only after this returns.
      Initialize( parent, deviceMemoryCmd );
      }

    #endregion constructor

    /// <summary>
    /// Status, ob die Database-Communication mit ESC abgebrochen wird.
    /// </summary>
    public bool IsCommunicationCanceling => _isCommunicationCancel;

    /// <summary>
    /// Initialize WaitForm with context
    /// </summary>
    /// <param name="parent">Referenz auf MainFrom</param>
    /// <param name="deviceMemoryCmd">DatabaseCommand</param>
    private void Initialize( Form parent, DeviceMemoryCmd deviceMemoryCmd )
      {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      //
      // Touch-Device Editor Farben
      DevComponents.DotNetBar.RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable( this, eOffice2007ColorScheme.Black );
      _btnCancelWorker.Text = LanguagePicker.Instance.GetValueForID( "ID_ButtonCancel" );
      // Backslashes in the localized text are removed before it is shown.
      _lblCancelWorker.Text = LanguagePicker.Instance.GetValueForID( "ID_WaitFormCommunicationRun" ).Replace( "\\", string.Empty );
      MinimizeBox = false;
      MaximizeBox = false;
      ShowInTaskbar = false;
      ShowIcon = false;
      _parent = parent;
      _deviceMemoryCmd = deviceMemoryCmd;
      _backgroundWorker = new BackgroundWorker();
      _backgroundWorker.DoWork += _backgroundWorker_DoWork;
      _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
      _backgroundWorker.WorkerSupportsCancellation = true;
      // Centers the form on the parent. For example, a parent at X=100 with width 800 and a form
      // of width 200 gives 100 + 400 - 100 = 400.
      Location = new Point( _parent.Location.X + (_parent.Width / 2) - Width / 2, _parent.Location.Y + (_parent.Height / 2) - Height / 2 );
      _isCommunicationCancel = false;
      _timer = new System.Timers.Timer();
      _timer.Elapsed += _timer_Elapsed;
      _timer.Interval = TimerInterval;
      _timer.SynchronizingObject = this;
      _timer.Start();
      }

    /// <summary>
    /// Initializes a new instance of the <see cref="WaitFormDatabase"/> class.
    /// </summary>
    /// <param name="parent">Parent.</param>
    /// <param name="deviceMemoryCmd">The device memory command.</param>
    /// <param name="presenter">The presenter.</param>
    /// <param name="args">Parameter.</param>
    public WaitFormDatabase( Form parent, DatabaseMainViewPresenter presenter, DeviceMemoryCmd deviceMemoryCmd, EventArgs<IMeasurementNewAlritra> args ) : this( parent, presenter, deviceMemoryCmd )
      {
      // Only the commands that read this field (ReadIdxSubNodes, ReadScreenshot) see a value. For
      // every other command it stays null.
      _argsReadInfoDataset = args;
      }

    /// <summary>
    /// Initializes a new instance of the <see cref="WaitFormDatabase"/> class.
    /// </summary>
    /// <param name="parent">Parent.</param>
    /// <param name="deviceMemoryCmd">The device memory command.</param>
    /// <param name="presenter">The presenter.</param>
    /// <param name="args">subMeasurement + dataset parameter.</param>
    public WaitFormDatabase( Form parent, DatabaseMainViewPresenter presenter, DeviceMemoryCmd deviceMemoryCmd, EventArgs<KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra>> args ) : this( parent, presenter, deviceMemoryCmd )
      {
      _argsReadDeviceMemorySub = args;
      }

    /// <summary>
    /// Initializes a new instance of the <see cref="WaitFormDatabase"/> class.
    /// </summary>
    /// <param name="parent">Parent.</param>
    /// <param name="deviceMemoryCmd">The device memory command.</param>
    /// <param name="presenter">The presenter.</param>
    /// <param name="args">List of dataset.</param>
    public WaitFormDatabase( Form parent, DatabaseMainViewPresenter presenter, DeviceMemoryCmd deviceMemoryCmd, EventArgs<List<IMeasurementNewAlritra>> args ) : this( parent, presenter, deviceMemoryCmd )
      {
      _argsIdxEntriesOfInterest = args;
      }

    /// <summary>
    /// Event, als Communication geschlossen wurde.
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Parameter.</param>
    private void _backgroundWorker_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
      {
      // The handler is detached and the timer stopped before the controls change, so no further
      // animation frame is drawn after completion.
      _timer.Elapsed -= _timer_Elapsed;
      _timer.Stop();

      // After a cancel the form stays open and the button turns into OK. A second click on it then
      // closes the form.
      if (_isCommunicationCancel)
        {
        // Button to OK, hide Picture
        _btnCancelWorker.Text = LanguagePicker.Instance.GetValueForID( "ID_ButtonOk" );
        _btnCancelWorker.Enabled = true;
        _lblCancelWorker.Text = LanguagePicker.Instance.GetValueForID( "ID_WaitFormCommunicationWasStopped" );
        pictureBox1.Visible = false;
        }
      else
        {
        // Weil Talk-Off ist und damit Form geschlossen werden muss
        BackgroundWorkerHelper.SetBackgroundWorker( null );
        // On normal completion the helper's worker reference is cleared first, then the dialog
        // closes without user input.
        Close();
        }
      }

    /// <summary>
    /// Event, um die 'RunWorker'-Methode auszuführen
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="DoWorkEventArgs" /> instance containing the event data.</param>
    private void _backgroundWorker_DoWork( object sender, DoWorkEventArgs e )
      {
      switch (_deviceMemoryCmd)
        {
        case DeviceMemoryCmd.ReadDeviceIdxEntriesOfInterest:
          _presenter.ReadDeviceIdxEntriesOfInterest( _argsIdxEntriesOfInterest );
          break;

        case DeviceMemoryCmd.ReadIdxMainNodes:
          _presenter.ReadDeviceIdxInfoMainNodesAsync();
          break;

        case DeviceMemoryCmd.ReadIdxSubNodes:
          _presenter.ReadDeviceIdxInfoSubNodesAsync( _argsReadInfoDataset );
          break;

        case DeviceMemoryCmd.ReadSubMeasurement:
          _presenter.ReadSubMeasurementFromDeviceAsync( _argsReadDeviceMemorySub );
          break;

        case DeviceMemoryCmd.ReadScreenshot:
          _presenter.ReadScreenshotFromDeviceAsync( _argsReadInfoDataset );
          break;

        // Undefined does no work, so the worker completes at once and the form closes.
        case DeviceMemoryCmd.Undefined:
          break;

        default:
          throw new ArgumentOutOfRangeException();
        }
      }

    /// <summary>
    /// Timer-Event, um den Wait-Symbol zu animieren.
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Parameter</param>
    private void _timer_Elapsed( object sender, ElapsedEventArgs e )
      {
      // The first five ticks (5 * 100 ms = 500 ms) draw nothing and keep the form hidden. A
      // transfer that finishes sooner never shows the dialog.
      if (_timerSleep < 5)
        {
        _timerSleep++;
        return;
        }

      // On the sixth tick only, the form is made visible. Then _timerSleep moves past 5 and this
      // branch is never taken again.
      if (_timerSleep == 5)
        {
        ShowMe();
        _timerSleep++;
        }

      // Every 50 drawn frames, about 5 seconds at 100 ms, the system timers are reset so the
      // machine does not suspend while the indicator spins.
      _eventCounter++;
      if ((_eventCounter % 50) == 0)
        {
        // Hack: wird hier solange ausgeführt, wie WaitFormDatabase-Wating-Symbol sich dreht
        global::ShutdownHelper.ResetSystemTimersToPreventSuspend();
        }

      Graphics graphics = null;
      Bitmap tmpBitmap = null;
      try
        {
        tmpBitmap = new Bitmap( pictureBox1.Width, pictureBox1.Size.Height );
        graphics = Graphics.FromImage( tmpBitmap );
        graphics.SmoothingMode = SmoothingMode.HighQuality;

        // Moving the start index by one each tick shifts the alpha ramp by one spoke, which makes
        // the indicator appear to rotate.
        _actualTick = (_actualTick + 1) % Ticks;
        int counter = 0;
        const int degreesPerSpoke = 12;
        const int alphaStep = 8;
        for (int i = _actualTick; i < _actualTick + Ticks; i++)
          {
          // Alpha rises from 0 to 29 * 8 = 232 across the spokes, so the % 255 never wraps within
          // 30 spokes. The first spoke drawn is fully transparent.
          DrawLine( graphics, GetCoordinate( new PointF( pictureBox1.Size.Height / 2, pictureBox1.Size.Width / 2 ), InnerCircleRadius, i * degreesPerSpoke ), GetCoordinate( new PointF( pictureBox1.Size.Height / 2, pictureBox1.Size.Width / 2 ), OuterCircleRadius, i * degreesPerSpoke ), Color.FromArgb( (counter * alphaStep) % 255, AnimationColor ), width: 5 );
          counter++;
          }

        pictureBox1.Image = tmpBitmap;
        }
      catch (Exception ex)
        {
        Logger.WriteException( ex );
        Logger.WriteException( "Wait Form had a exception" );
        }
      finally
        {
        // Only the Graphics is disposed here. tmpBitmap becomes the picture box image.
        if (graphics != null)
          {
          graphics.Dispose();
          }
        }
      }

    /// <summary>
    /// DrawLine-Helper-Methode.
    /// </summary>
    /// <param name="graphics">Graphics-Object</param>
    /// <param name="pointOne">Point 1.</param>
    /// <param name="pointTwo">Point 2.</param>
    /// <param name="color">Color.</param>
    /// <param name="width">Breite.</param>
    private void DrawLine( Graphics graphics, PointF pointOne, PointF pointTwo, Color color, Int32 width )
      {
      // The SolidBrush passed to the Pen is not disposed by the using block.
      using (Pen pen = new Pen( new SolidBrush( color ), width ))
        {
        pen.StartCap = LineCap.Round;
        pen.EndCap = LineCap.Round;
        graphics.DrawLine( pen, pointOne, pointTwo );
        }
      }

    /// <summary>
    /// Gibt die Position im Wait-Symbol an.
    /// </summary>
    /// <param name="circleCenter">Circle-Center</param>
    /// <param name="radius">Radius</param>
    /// <param name="angle">Angle</param>
    /// <returns>PointF</returns>
    private PointF GetCoordinate( PointF circleCenter, Int32 radius, Double angle )
      {
      // Converts degrees to radians, for example 90 becomes PI / 2, then places the point radius
      // pixels from the center.
      Double degreesToRadians = Math.PI * angle / 180.0;
      return new PointF( circleCenter.X + radius * (Single)Math.Cos( degreesToRadians ), circleCenter.Y + radius * (Single)Math.Sin( degreesToRadians ) );
      }

    /// <summary>
    /// Start Wait-Form.
    /// </summary>
    /// <returns>Dialog-Result</returns>
    public DialogResult ShowDialog()
      {
      // The form is hidden before the modal loop starts. The timer makes it visible after the
      // delay.
      Visible = false;
      Hide();
      if (_presenter != null)
        {
        // Clears any cancel flag left from an earlier transfer before the new one starts.
        _presenter.UserCanceled = false;
        }
      // Registers the worker with the helper so BackgroundWorkerHelper.SetBackgroundWorkerCancel
      // can reach it.
      BackgroundWorkerHelper.SetBackgroundWorker( _backgroundWorker );

      try
        {
        // The worker starts before the modal loop, so completion can call Close while the dialog
        // is being shown.
        _backgroundWorker.RunWorkerAsync();
        return base.ShowDialog();
        }
      catch
        {
        // Any exception from starting the worker or showing the dialog ends in DialogResult.None.
        return DialogResult.None;
        }
      }

    /// <summary>
    /// Event, wenn der Cancel-Button gedrückt wird.
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Parameter</param>
    private void _btnCancelWorker_Click( object sender, EventArgs e )
      {
      if (_presenter != null)
        {
        // Set on both clicks, the cancel request and the later OK confirmation.
        _presenter.UserCanceled = true;
        }
      if (_isCommunicationCancel)
        {
        Close();
        }
      else
        {
        // First press: cancel is requested and the button stays disabled until RunWorkerCompleted
        // enables it again as OK.
        _isCommunicationCancel = true;
        _lblCancelWorker.Text = LanguagePicker.Instance.GetValueForID( "ID_WaitFormCommunicationIsStopped" );
        BackgroundWorkerHelper.SetBackgroundWorkerCancel();
        _btnCancelWorker.Enabled = false;
        // Marks the dataset read as not successful when the user cancels.
        if (_presenter != null)
          {
          ((ObjectModelService)_presenter.ObjectModelService).PersistencyManager.DatasetReadSuccessful = false;
          }
        }
      }

    private delegate void ShowWaitForm();
    private  void ShowMe()
      {
      // The timer raises its ticks on the UI thread (SynchronizingObject); a call from another
      // thread is marshalled to the UI thread. A failure there is only logged.
      if (InvokeRequired)
        {
        ShowWaitForm delegateWaitForm = ShowMe;
        try
          {
          Invoke( delegateWaitForm );
          }
        catch (Exception exception)
          {
          Logger.WriteException( exception );
          }
        }
      else
        {
        Visible = true;
        _btnCancelWorker.Text = LanguagePicker.Instance.GetValueForID( "ID_ButtonCancel" );
        Update();
        }
      }

    /// <summary>
    /// Setze Text.
    /// </summary>
    /// <param name="text">Text</param>
    public void SetText( string text )
      {
      _lblCancelWorker.Text = text;
      }

    /// <summary>
    /// Setzen Button-Text.
    /// </summary>
    /// <param name="text">Button-Text</param>
    public void SetButtonText( string text )
      {
      _btnCancelWorker.Text = text;
      }

    /// <summary>
    /// Delegate zum Setzen der Button-Sichtbarkeit.
    /// </summary>
    /// <param name="visible">Sichtbarkeit</param>
    private delegate void SetButtonVisibleDelegate( bool visible );

    /// <summary>
    /// Setzt die Sichtbarkeit des Buttons.
    /// </summary>
    /// <param name="visible">Sichtbarkeit</param>
    internal void SetButtonVisible( bool visible )
      {
      // Can be called from the worker thread. The visibility change is marshalled to the UI
      // thread.
      if (InvokeRequired)
        {
        SetButtonVisibleDelegate delegateShowButton = SetButtonVisible;
        Invoke( delegateShowButton, visible );
        }
      else
        {
        _btnCancelWorker.Visible = visible;
        }
      }

    #region Windows Form Designer

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
      {
      if (disposing && components != null)
        {
        components.Dispose();
        }
      base.Dispose( disposing );
      }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
      {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( WaitFormDatabase ) );
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this._btnCancelWorker = new DevComponents.DotNetBar.ButtonX();
      this._lblCancelWorker = new DevComponents.DotNetBar.LabelX();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // pictureBox1
      // 
      this.pictureBox1.InitialImage = null;
      resources.ApplyResources( this.pictureBox1, "pictureBox1" );
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.TabStop = false;
      // 
      // _btnCancelWorker
      // 
      this._btnCancelWorker.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this._btnCancelWorker.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
      resources.ApplyResources( this._btnCancelWorker, "_btnCancelWorker" );
      this._btnCancelWorker.Name = "_btnCancelWorker";
      this._btnCancelWorker.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this._btnCancelWorker.Click += new System.EventHandler( this._btnCancelWorker_Click );
      // 
      // _lblCancelWorker
      // 
      this._lblCancelWorker.BackgroundStyle.Class = "";
      resources.ApplyResources( this._lblCancelWorker, "_lblCancelWorker" );
      this._lblCancelWorker.Name = "_lblCancelWorker";
      this._lblCancelWorker.TextAlignment = System.Drawing.StringAlignment.Center;
      this._lblCancelWorker.WordWrap = true;
      // 
      // WaitFormDatabase
      // 
      resources.ApplyResources( this, "$this" );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247))))) ;
      this.ControlBox = false;
      this.Controls.Add( this._lblCancelWorker );
      this.Controls.Add( this._btnCancelWorker );
      this.Controls.Add( this.pictureBox1 );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "WaitFormDatabase";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout( false );

      }

    // Definieren WinForms-Designerelemente.
    private System.ComponentModel.IContainer components;
    private PictureBox pictureBox1;
    private BackgroundWorker _backgroundWorker;
    private ButtonX _btnCancelWorker;
    private LabelX _lblCancelWorker;

    #endregion Windows Form Designer
    }
  }
