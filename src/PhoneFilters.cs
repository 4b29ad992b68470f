namespace BrideTor
{
	// Only constructed by the main form; it holds nothing yet.
	internal class PhoneFilters
	{
		public PhoneFilters()
		{
		}
	}
}
