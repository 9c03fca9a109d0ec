namespace TeltaZo
{
	/// <summary>
	/// Work that StDelayedCallback runs: Start after the delay passes with no Reset, Finish at the
	/// next Reset.
	/// </summary>
	public interface IDelayedCallbackHandler
	{
		void Start();

		void Finish();
	}
}
