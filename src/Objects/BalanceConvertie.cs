/*
 * Holds one balance row as a mutable record of string columns, nullable decimal debit and credit
 * sums with their `_conv` counterparts, and two user codes with nullable dates. `Program` reads a
 * list of these rows from list.xml with `XmlSerializer` into an `OrderableList` and registers that
 * list with the report. The public parameterless constructor and the public get/set properties are
 * what the serializer uses to build and fill each row, so both must stay public.
 */
using System;

namespace ReportTestingPlatform.Objects
{
    [Serializable()]
    public class BalanceConvertie
    {
        //*************************************
        //****************Attributs************
        //*************************************
        private string _classe = string.Empty;
        private string _sous_classe = string.Empty;
        private string _groupe = string.Empty;
        private string _bal_devise = string.Empty;
        private string _bal_compte_gen_coll = string.Empty;
        private string _bal_lib_coll = string.Empty;
        private string _bal_compte_tiers = string.Empty;
        private string _bal_lib_tiers = string.Empty;
        /// <summary>
        /// A sum stays null when list.xml omits it, so readers must tell "no value" apart from
        /// zero. `OrderableList.Compare` ranks null below any value: with `Sort("bal_sum_debit",
        /// OrderType.Desc)`, comparing null with 5 gives -1 times -1, which is 1, so the null row
        /// ends up after 5.
        /// </summary>
        private Nullable<decimal>  _bal_sum_debit = null;
        private Nullable<decimal> _bal_sum_credit = null;
        private Nullable<decimal> _bal_sum_debit_conv = null;
        private Nullable<decimal> _bal_sum_credit_conv = null;
        /// <summary>
        /// Unlike the string columns above, which start empty, the user codes start null, so XML
        /// that lacks these elements leaves them null.
        /// </summary>
        private string _cd_usercreat = null;
        private Nullable<DateTime> _dt_creat = null;
        private string _cd_usermaj = null;
        private Nullable<DateTime> _dt_maj = null;
        //*************************************
        //******************Accesseurs*********
        //*************************************
        #region Accesseurs

        public BalanceConvertie()
        {

        }

        /// <summary>
        /// `OrderableList.Sort` finds properties by their exact name, and `StringExist` finds
        /// fields as "_" plus the column name, so a property and its backing field must keep
        /// matching names. `Sort` silently leaves the list unsorted for an unknown name, while
        /// `StringExist` fails on a missing field.
        /// </summary>
        public string classe
        {
            get { return _classe; }
            set { _classe = value; }
        }
        public string sous_classe
        {
            get { return _sous_classe; }
            set { _sous_classe = value; }
        }
        public string groupe
        {
            get { return _groupe; }
            set { _groupe = value; }
        }
        public string bal_devise
        {
            get { return _bal_devise; }
            set { _bal_devise = value; }
        }
        public string bal_compte_gen_coll
        {
            get { return _bal_compte_gen_coll; }
            set { _bal_compte_gen_coll = value; }
        }
        public string bal_lib_coll
        {
            get { return _bal_lib_coll; }
            set { _bal_lib_coll = value; }
        }
        public string bal_compte_tiers
        {
            get { return _bal_compte_tiers; }
            set { _bal_compte_tiers = value; }
        }
        public string bal_lib_tiers
        {
            get { return _bal_lib_tiers; }
            set { _bal_lib_tiers = value; }
        }
        public Nullable<decimal> bal_sum_debit
        {
            get { return _bal_sum_debit; }
            set { _bal_sum_debit = value; }
        }
        public Nullable<decimal> bal_sum_credit
        {
            get { return _bal_sum_credit; }
            set { _bal_sum_credit = value; }
        }
        public Nullable<decimal> bal_sum_debit_conv
        {
            get { return _bal_sum_debit_conv; }
            set { _bal_sum_debit_conv = value; }
        }
        public Nullable<decimal> bal_sum_credit_conv
        {
            get { return _bal_sum_credit_conv; }
            set { _bal_sum_credit_conv = value; }
        }
        public string cd_usercreat
        {
            get { return _cd_usercreat; }
            set { _cd_usercreat = value; }
        }
        public string cd_usermaj
        {
            get { return _cd_usermaj; }
            set { _cd_usermaj = value; }
        }
        public Nullable<DateTime> dt_creat
        {
            get { return _dt_creat; }
            set { _dt_creat = value; }
        }
        public Nullable<DateTime> dt_maj
        {
            get { return _dt_maj; }
            set { _dt_maj = value; }
        }
        #endregion
    }
}
