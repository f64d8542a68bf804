namespace Shell.NET.SameDirsW
{
	/// <summary>
	/// This class is not used by the application it is used for documentation purposes.
	/// </summary>
	class NamespaceDoc {}
}
