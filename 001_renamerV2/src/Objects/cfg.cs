namespace renamerV2.Objects
{
	/// <summary>
	/// The numbers that Renaming and renamer.Wrapper compare as ints: the tools, the remove
	/// modes and the entry types of a ListElement.
	/// </summary>
	public static class cfg
	{
		// Wrapper demands search strings for Tool < Folderer, "Tool < Unpacker" means Remover or Changer.
		public enum ToolNames { RemoverTool, ChangerTool, Unpacker, Folderer, SimpleFolderer }

		// "Mode >= FILES" means files or both.
		public enum RemoveModes { FOLDER, FILES, BOTH }

		// Folder entries carry their scan depth (1 and up) as Type, so both stay below 1.
		public enum Types { toDel = -1, files = 0 }
	}
}
