
/*
 * Deletes one temperature scene from Form1.MaxTempsferenVars and closes the gap by moving the
 * following entries up one slot. This keeps the used slots packed from slot 0 up to the first
 * entry with Nr 255.
 */
namespace MaxTool.MaxTemp.code
{
    class sfeerErase
    {

        public void WisTempsfeer(int editNr)
        {
            // 96 means no selection, so nothing is erased.
            if (editNr == 96)
            {
                return;
            }
            RegelWissen(editNr);

            // Each used slot after the erased one is copied one slot down. The first free slot is
            // copied down too, which empties the last used position, and the loop stops. Trace
            // with slots 0 to 4 used and 5 free, erasing 2: 3 goes to 2, 4 to 3, 5 to 4, leaving 0
            // to 3 used.
            for (int i = editNr + 1; i < 96; i++)
            {
                if (Form1.MaxTempsferenVars[i].Nr != 255)
                {
                    ShiftTempsfeerVars(i);//variable verschuiven 
                }


                if (Form1.MaxTempsferenVars[i].Nr == 255)
                {
                    ShiftTempsfeerVars(i);//variable verschuiven 
                    return;
                }

                // When all slots up to 95 are used, the last slot has already been copied down, so
                // it is cleared here.
                if (i == 95) RegelWissen(i);
            }
        }

        /// <summary>
        /// Free-slot values: Nr, Ruimte and _5 to _8 become 255, and Actie and Min become 0.
        /// </summary>
        private void RegelWissen(int regel)
        {
            Form1.MaxTempsferenVars[regel].Nr = 255;
            Form1.MaxTempsferenVars[regel].Ruimte = 255;
            Form1.MaxTempsferenVars[regel].Actie = 0;
            Form1.MaxTempsferenVars[regel].Min = 0;
            Form1.MaxTempsferenVars[regel]._5 = 255;
            Form1.MaxTempsferenVars[regel]._6 = 255;
            Form1.MaxTempsferenVars[regel]._7 = 255;
            Form1.MaxTempsferenVars[regel]._8 = 255;
        }

        /// <summary>
        /// Copies every field of slot regel into slot regel - 1, so regel must be at least 1.
        /// </summary>
        private void ShiftTempsfeerVars(int regel)
        {    
            Form1.MaxTempsferenVars[regel - 1].Nr = Form1.MaxTempsferenVars[regel].Nr;             
            Form1.MaxTempsferenVars[regel-1].Ruimte  = Form1.MaxTempsferenVars[regel].Ruimte ;   
            Form1.MaxTempsferenVars[regel-1].Actie   = Form1.MaxTempsferenVars[regel].Actie;   
            Form1.MaxTempsferenVars[regel-1].Min    = Form1.MaxTempsferenVars[regel].Min;   
            Form1.MaxTempsferenVars[regel-1]._5      = Form1.MaxTempsferenVars[regel]._5;    
            Form1.MaxTempsferenVars[regel-1]._6      = Form1.MaxTempsferenVars[regel]._6;    
            Form1.MaxTempsferenVars[regel-1]._7      = Form1.MaxTempsferenVars[regel]._7;    
            Form1.MaxTempsferenVars[regel-1]._8      = Form1.MaxTempsferenVars[regel]._8;    

        }

    }
}
