/*
 * Serializable kind record that adds a cost, narocnost, to its base data and works out how many
 * turns that cost takes at a given output per turn.
 */
namespace server4
{
   
        [System.Serializable]
        public class cdruhstavbapredek : cdruh
        {
           
            public int narocnost; 
            public cdruhstavbapredek()
            {
              
            }
            public cdruhstavbapredek(int index, string jmeno)
                : base(index, jmeno)
            {
               
            }

            public cdruhstavbapredek(int index, string jmeno, string popis, string soubor, string soubornahled, int narocnost)
                : base(index, jmeno, popis, soubor, soubornahled)
            {
                this.narocnost = narocnost;
               
            }


            /// <summary>
            /// Rounds narocnost / produkce up: 10 at 3 gives 3 with remainder 1, so 4 turns; a
            /// produkce of zero throws DivideByZeroException.
            /// </summary>
            public int turns(int produkce)
            {
                int vysledek = narocnost / produkce;
                if (narocnost % produkce > 0) return vysledek + 1;
                    else return vysledek;
            }

           


        }
    
   


}
