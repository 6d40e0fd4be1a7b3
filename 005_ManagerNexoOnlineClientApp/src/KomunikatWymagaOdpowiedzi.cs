/*
 * Three values: TAK 0, NIE 1, and empty 2, declared last.
 */
namespace ManagerNexoOnline.ClientApp
{
    public enum KomunikatWymagaOdpowiedzi
    {
        TAK, NIE, empty
    }

}
