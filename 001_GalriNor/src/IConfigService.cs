/*
 * Resolved through DependencyService, which the host registers an implementation for before the
 * app is created.
 */
namespace GalriNor
{
	// 端末の情報とライセンスファイルを扱うサービス (Android 側で実装)
	public interface IConfigService
	{
		string GetMacAddress();
		string GetAppVersion(string programName);
		bool WriteLicenseInfo(string filePath, string authCode);
		string getAuthCode(string filePath);
	}
}
