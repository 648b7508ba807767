namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed
{
	/// <summary>
	/// An observer (coder) of the data. It carries nothing itself: the data that hands it out
	/// knows which coder it stands for.
	/// </summary>
	public interface IObserver
	{
	}
}
