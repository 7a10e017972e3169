/*
 * Wraps a trace attributes model and forwards every read and write to it. It raises a Changed
 * notification only when a setter actually changes a value. Each notification carries a string
 * naming the attribute, such as "Trace.Color".
 */
using System;
using System.Runtime.CompilerServices;

using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.ViewOptions
{
    public class TraceAttributes : ITraceAttributes, ITraceAttributesModel
    {
        #region private fields

        /// <summary>
        /// The wrapped model holds all the state; this class keeps none of its own apart from the
        /// subscriber list.
        /// </summary>
        private ITraceAttributesModel _traceAttributes = null;

        /// <summary>
        /// Backing delegate for the Changed event; it stays null until the first handler is added,
        /// hence the null checks before each call.
        /// </summary>
        private ModelChangeHandler _changed;

        #endregion

        #region constructor
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="aTraceAttributes"></param>
        public TraceAttributes(ITraceAttributesModel aTraceAttributes)
        {
            _traceAttributes = aTraceAttributes;
        }

        #endregion

        #region ITraceAttributesModel Members

        public TraceTypes TraceType
        {
            get
            {
                return _traceAttributes.TraceType;
            }
        }

        public bool Visible
        {
            get
            {
                return _traceAttributes.Visible;
            }
            set
            {
                // Writes equal to the current value neither reach the model nor notify
                // subscribers.
                if (_traceAttributes.Visible != value)
                {
                    _traceAttributes.Visible = value;
                    if (_changed != null) _changed("Trace.Visible");
                }
            }
        }

        public string ColorAsString
        {
            get
            {
                return _traceAttributes.ColorAsString;
            }
            set
            {
                // Equals is called on the current value, so the model's color string must be
                // non-null; a null new value compares unequal and is stored.
                if (_traceAttributes.ColorAsString.Equals(value) == false)
                {
                    _traceAttributes.ColorAsString = value;
                    if (_changed != null) _changed("Trace.Color");
                }
            }
        }

        public int LineWidth
        {
            get
            {
                return _traceAttributes.LineWidth;
            }
            set
            {
                if (_traceAttributes.LineWidth != value)
                {
                    _traceAttributes.LineWidth = value;
                    if (_changed != null) _changed("Trace.LineWidth");
                }
            }
        }

        /// <summary>
        /// Resets the model directly without raising Changed, so subscribers are not told about
        /// these changes.
        /// </summary>
        public void SetToDefaults()
        {
            _traceAttributes.SetToDefaults();
        }

        /// <summary>
        /// If an attribute of the ModelAccess layer is changed then the changed event is raised
        /// </summary>
        public event ModelChangeHandler Changed
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _changed += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _changed -= value;
            }
        }

        #endregion
    }

}
