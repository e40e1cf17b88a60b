namespace ZalvoTra
{
	// What a history menu entry stands for: a step back (move) or forward, and how far.
	internal class MenuEntryTag
	{
		private readonly bool isMove;
		private readonly int index;

		internal MenuEntryTag(bool isMove, int index)
		{
			this.isMove = isMove;
			this.index = index;
		}

		internal bool IsMove() { return isMove; }
		internal int Index() { return index; }
	}
}
