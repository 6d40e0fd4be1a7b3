/*
 * Message kinds: question 0, answer 1, sterowanie 2, empty 3.
 */
namespace ManagerNexoOnline.ClientApp
{
	public enum TypKomunikatu
	{
		question,
		answer,
		sterowanie,
		empty
	}

}
