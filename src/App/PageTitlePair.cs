namespace App
{
	/// <summary>A site's url and its title, as read from one search result row.</summary>
	internal sealed class PageTitlePair<TKey, TValue>
	{
		public PageTitlePair(TKey key, TValue value)
		{
			this.Key = key;
			this.Value = value;
		}

		public TKey Key { get; private set; }

		public TValue Value { get; private set; }
	}
}
