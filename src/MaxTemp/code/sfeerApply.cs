
/*
 * Stores an edited temperature scene in Form1.MaxTempsferenVars, either over an existing slot or
 * in the first free one. A Nr of 255 marks a slot as free.
 */
namespace MaxTool.MaxTemp.code
{
    class sfeerApply
    {
        public void Bewaren(int editNr, TempSferen.entry y)
        {
            // 96 means a new entry. If slots 0 to 2 are taken and slot 3 has Nr 255, the entry
            // goes to slot 3. With all 96 slots taken the search returns 96 and nothing is stored.
            if (editNr == 96)  //Nieuwe sfeer aanmaken
            {
                editNr = ZoekVrijeIndex();                 
            }            
            if (editNr != 96)//Oude Sfeer aanpassen
            {
                 Form1.MaxTempsferenVars[editNr].Nr = y.nr;                
                 Form1.MaxTempsferenVars[editNr].Ruimte = y.ruimte;                  
                 Form1.MaxTempsferenVars[editNr].Actie = y.actie;             
                 Form1.MaxTempsferenVars[editNr].Min = y.min;                //temp
                 // Fields _5 to _8 are reset to 0 on every store.
                 Form1.MaxTempsferenVars[editNr]._5 = 0;                
                 Form1.MaxTempsferenVars[editNr]._6 = 0;               
                 Form1.MaxTempsferenVars[editNr]._7 = 0;                
                 Form1.MaxTempsferenVars[editNr]._8 = 0;                
            }
        }
        /// <summary>
        /// Returns the first slot from 0 to 95 whose Nr is 255.
        /// </summary>
        private int ZoekVrijeIndex()  
        {
            for (int i = 0; i < 96; i++)
            {
                if (Form1.MaxTempsferenVars[i].Nr == 255) return i;
            }
            return 96; //ERROR
        }


    }
}
