/*
 * Holds a License and its EncryptedFileInfo; reads the config file, encrypts and writes.
 */
using Licensing.Model;

namespace Licensing.Services
{
	public interface IFileEncryption
	{
		EncryptedFileInfo EncryptedFileInfo { get; set; }

		License License { get; set; }

		string ReadConfigFile();
		void EncryptAndWriteFile();
	}
}
