/*
 * Table kinds: Pusta 0, Towar 1, Dokument 2, DokumentKompletacja 3.
 */
using System.Windows.Forms;

namespace ManagerNexoOnline.ClientApp
{
    public enum TypTabeli
	{
		Pusta,
		Towar,
		Dokument,
		DokumentKompletacja
	}

}
