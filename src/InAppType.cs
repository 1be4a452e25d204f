/// <summary>
/// The kinds of product the store sells.
/// </summary>
public enum InAppType
{
	CoinPack,
	UnlockGun,
	UnlockAllGuns
}
