/*
 * Holds a cloud entry: a text label, a weight, an optional tooltip title and a map of named counts
 * for tooltip details. The weight changes only by stepping it. Increases add freely, while
 * decreases clamp the result at zero.
 */
using System;
using System.Collections.Generic;


namespace RENVETIX.ElsaTia.Common.Cloud
{
    public class CloudItem : IWeightable
    {
        #region internals 
        private string _Text;
        private int _Weight;
        protected string _ToolTipTitle;
        /// <summary>
        /// Starts empty in every constructor and is returned by reference through ToolTipDetails,
        /// so callers fill it in place.
        /// </summary>
        protected Dictionary<string, int> _ToolTipDetails;
        #endregion

        #region constructor
        public CloudItem(string text, int weight) {
             _Text = text;
             _Weight = weight;
            _ToolTipTitle = string.Empty;
            _ToolTipDetails = new Dictionary<string, int>();
        }
        /// <summary>
        /// Chains to the two-argument constructor first, so the details map exists before the title
        /// is set.
        /// </summary>
        public CloudItem(string text, int weight, string tooltip) : this (text, weight) {
            _ToolTipTitle = tooltip;
        }
        #endregion 

        #region interface

        public virtual string Text {
            get {
                return _Text;
            }
        }

        public virtual void ReplaceText(string text) {
            _Text = text;
        }

        public virtual int Weight {
            get {
                return _Weight;
            }
        }

        public string ToolTipTitle {
            get {
                return _ToolTipTitle;
            }
        }
		
		public Dictionary<string,int> ToolTipDetails {
            get {
                return _ToolTipDetails;
            }
        }

        #endregion



        #region methods

        /// <summary>
        /// Routes through the virtual IncreaseWeigth, so an override of that method also changes
        /// this one-step call.
        /// </summary>
        public void IncreaseWeight() {
            this.IncreaseWeigth(1);
        }

        public virtual void IncreaseWeigth(int amount) {
            _Weight = _Weight + amount;
        }

        public void DecreaseWeight() {
            this.DecreaseWeight(1);
        }

        public virtual void DecreaseWeight(int amount) {
            // Clamps at zero. For example, weight 3 decreased by 5 gives Math.Max(0, -2) = 0. A
            // weight that was negative from the constructor also becomes 0 on any decrease.
            _Weight = Math.Max(0,_Weight - amount);
        }
        #endregion
    }
}
