using Microsoft.Practices.CompositeUI.SmartParts;


namespace Jalvanor.SRM3006.Windows.Forms.Docking
{
    /// <summary>
    /// Extends the base SmartPartInfo with where the docking host should place the part, how large
    /// it starts, and whether its tab can be closed.
    /// </summary>
    public class DevComponentsDockPanelWorkspaceSmartPartInfo : SmartPartInfo
    {
        //The default dock where the SmartPart will be docked into.
        private DevComponentDockPanelWorkspaceDockStyle _dockStyle;

        //The default size of the SmartPart.
        private System.Drawing.Size _size;

        //If true, a window close button will appear next to the 
        //tab for the smart part, if displayed in a tab.
        private bool _showCloseButton;


        //Create a new SmartPart info object with all defaults.
        public DevComponentsDockPanelWorkspaceSmartPartInfo()
        {
        }


        /// <summary>
        /// Only this constructor turns the close button on; the parameterless one leaves it false,
        /// so the two constructors give different defaults.
        /// </summary>
        public DevComponentsDockPanelWorkspaceSmartPartInfo(string Title, string Description)
            : base(Title, Description)
        {
            _showCloseButton = true;
        }


        public DevComponentDockPanelWorkspaceDockStyle DockStyle
        {
            get
            {
                return _dockStyle;
            }
            set
            {
                _dockStyle = value;
            }
        }


        /// <summary>
        /// Defaults to an empty size until set.
        /// </summary>
        public System.Drawing.Size Size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
            }
        }

        public bool ShowCloseButton
        {
            get
            {
                return _showCloseButton;
            }
            set
            {
                _showCloseButton = value;
            }
        }
    }

    /// <summary>
    /// None is the first member and so the default, and a new info object starts undocked unless
    /// DockStyle is set.
    /// </summary>
    public enum DevComponentDockPanelWorkspaceDockStyle
    {
        None,
        Top,
        TopNested,
        Bottom,
        BottomNested,
        Left,
        LeftNested,
        Right,
        RightNested,
        Document
    }
}
