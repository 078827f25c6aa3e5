namespace GalriNor
{
	// ProgramInfo のリストの要素
	public class Fileinfo
	{
	}
}
