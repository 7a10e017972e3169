using DevComponents.AdvTree;

using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.ModelCopyPasteDragDrop.ModelCopyPasteErsatzViews.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Services.ModelCopyPasteDragDrop.ModelCopyPasteErsatzViews
{
    /// <summary>
    /// The nodes dropped on a list, standing in for the list they were dragged from: the kind and
    /// name of the source and the measurements of the nodes.
    /// </summary>
    public class DragDropHandler
    {
        #region fields

        private readonly DatabaseCopyDescriptor _dragDescriptor = new DatabaseCopyDescriptor();

        #endregion fields

        #region constructors

        public DragDropHandler(DatabaseType aType, string aSourceDescription)
        {
            _dragDescriptor.Init(aType, aSourceDescription);
        }

        #endregion constructors

        #region functions

        /// <summary>
        /// Adds the measurement of a dragged node
        /// </summary>
        public void Add(Node aNode)
        {
            _dragDescriptor.Add(aNode);
        }

        #endregion functions

        #region properties

        public IDatabaseCopyDescriptor DragDescriptor
        {
            get { return _dragDescriptor; }
        }

        #endregion properties
    }
}
