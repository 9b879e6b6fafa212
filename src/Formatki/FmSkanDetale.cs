using System;
using System.Windows.Forms;

namespace SelroTro.DostawyZwroty.Formatki
{
    /// <summary>
    /// Shows the scans recorded for one delivery position.
    /// </summary>
    public class FmSkanDetale : Form
    {
        public FmSkanDetale(int poz_id, string opis)
        {
            throw new NotImplementedException();
        }
    }
}
