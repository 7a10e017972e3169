/*
 * Holds a power correction setting, made of a factor and whether it is switched on, fixed at
 * construction; both fields are set only by the constructor and exposed through read-only
 * properties.
 */
#region



using System;

#endregion

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// Serializable lets the runtime's formatters store the two private fields, so renaming them
    /// changes the serialized form.
    /// </summary>
    [Serializable]
    public class PowerCorrection : Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IPowerCorrection
    {
        #region data

        private float _correctionFactor;
        private bool _isCorrectionOn;

        #endregion

        #region properties

        public PowerCorrection(bool aIsCorrectionOn,float aCorrectionFactor)
        {
            _isCorrectionOn = aIsCorrectionOn;
            _correctionFactor = aCorrectionFactor;
        }

        public float CorrectionFactor
        {
            get { return _correctionFactor; }
        }

	    public bool isCorrectionOn
	    {
		    get { return _isCorrectionOn;}
	    }

        #endregion
    }
}
