/*
 * Tracks the build progress of an item whose required effort comes from its `druh`: `tah` adds
 * production to `stav` until it reaches `druh.narocnost`, and the percentage and `Hotovo`
 * properties are derived from that ratio.
 */
using System;

namespace server4
{
    [Serializable()]
    public class cstavbapredek : cbase
    {
        public cdruhstavbapredek druh;
        protected int stav;
        public int Stavvystavbyproc
        {
            get
            {
                {
                    // Integer division truncates; for example, stav 30 and narocnost 120 give 3000
                    // / 120 = 25.
                    return 100 * stav / druh.narocnost;
                }
            }
        }
        public string Stavvystavbyprocstring
        {
            get
            {
                {
                    // The value is an int, so the decimals always show as zeros, e.g. "25.00 %".
                    return Stavvystavbyproc.ToString("#0.00") + " %";
                }
            }
        }
        public bool Hotovo
        {
            get
            {
                if (stav >= druh.narocnost)
                    return true;

                return false;
            }
        }
        public cstavbapredek(){}
        public cstavbapredek(int index, string jmeno) : base(index, jmeno){}
        public cstavbapredek(cdruhstavbapredek druh){this.druh = druh;}
        public cstavbapredek(int index, cdruhstavbapredek druh)
        {
            this.index = index;
            this.druh = druh;
        }
        /// <summary>
        /// Returns this only on the call where stav first reaches narocnost; earlier calls and
        /// calls after completion return null and leave stav unchanged.
        /// </summary>
        public virtual cstavbapredek tah(int produkce)
        {
            if (!Hotovo)
            {
                stav += produkce;

                if (Hotovo)
                {
                    return this;
                }
            }

            return null;
        }
    }
}
