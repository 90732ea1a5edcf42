/*
 * Carries the values passed to the report alongside the balance list: a `guid_id` string, `loc`
 * with `localisation`, `devi_id` with `devi_code`, the `date_inf` and `date_sup` dates, and the
 * `cpte_deb` and `cpte_fin` strings. `Program` deserializes one instance from filter.xml and
 * registers it under its type name, so renaming the class changes the name it is registered under.
 */
using System;

namespace ReportTestingPlatform.Objects
{
    [Serializable()]
    public class BalanceGeneraleConvertieFilter
    {
        //*************************************
        //****************Attributs************
        //*************************************
        protected string _guid_id = string.Empty;
        /// <summary>
        /// The fields are protected, so a derived type can reach them directly. Nullable ints and
        /// dates stay null when filter.xml omits them, while strings stay empty.
        /// </summary>
        protected Nullable<int> _loc = null;
        protected string _localisation = string.Empty;
        protected Nullable<int> _devi_id = null;
        protected string _devi_code = string.Empty;
        protected Nullable<DateTime> _date_inf = null;
        protected Nullable<DateTime> _date_sup = null;
        protected string _cpte_deb = string.Empty;
        protected string _cpte_fin = string.Empty;
        #region Accesseurs

        public BalanceGeneraleConvertieFilter()
        {

        }
        public string guid_id
        {
            get { return _guid_id; }
            set { _guid_id = value; }
        }
        public Nullable<int> loc
        {
            get { return _loc; }
            set { _loc = value; }
        }
        public string localisation
        {
            get { return _localisation; }
            set { _localisation = value; }
        }
        public Nullable<int> devi_id
        {
            get { return _devi_id; }
            set { _devi_id = value; }
        }
        public string devi_code
        {
            get { return _devi_code; }
            set { _devi_code = value; }
        }
        public Nullable<DateTime> date_inf
        {
            get { return _date_inf; }
            set { _date_inf = value; }
        }
        public Nullable<DateTime> date_sup
        {
            get { return _date_sup; }
            set { _date_sup = value; }
        }
        public string cpte_deb
        {
            get { return _cpte_deb; }
            set { _cpte_deb = value; }
        }
        public string cpte_fin
        {
            get { return _cpte_fin; }
            set { _cpte_fin = value; }
        }
        #endregion
    }
}
