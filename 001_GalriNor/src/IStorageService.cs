/*
 * Like IConfigService, resolved through DependencyService after the host registers its
 * implementation.
 */
namespace GalriNor
{
	// SDカードを扱うサービス (Android 側で実装)
	public interface IStorageService
	{
		bool IsSdCardAvailable();
		string GetSdCardPath();
		void ScanFile(string filePath);
	}
}
