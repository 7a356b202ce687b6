using System;
using System.IO;
using Ionic.Zip;

/// <summary>
/// Takes the file out of a password-protected archive (a database dump, or an update script whose
/// archive is AES encrypted) and writes it under the target path. Nothing is written when the
/// archive is missing, empty or the password is wrong, so callers check the target file after the
/// call.
/// </summary>
internal sealed class ArchiveExtractor
{
    public enum ArchiveMode
    {
        Extract,
        AES
    }

    private readonly ArchiveMode mode;

    public ArchiveExtractor(ArchiveMode mode)
    {
        this.mode = mode;
    }

    /// <summary>Writes the archive's first file to targetPath; 0 on success, 1 on failure.</summary>
    public int ExtractFirstFile(string archivePath, string targetPath, string password)
    {
        try
        {
            using (ZipFile zip = ZipFile.Read(archivePath))
            {
                foreach (ZipEntry entry in zip)
                {
                    if (entry.IsDirectory)
                    {
                        continue;
                    }
                    // A plain entry of an archive that should be AES encrypted is not taken.
                    if (this.mode == ArchiveMode.AES && entry.Encryption != EncryptionAlgorithm.WinZipAes128 && entry.Encryption != EncryptionAlgorithm.WinZipAes256)
                    {
                        return 1;
                    }
                    using (FileStream output = File.Create(targetPath))
                    {
                        entry.ExtractWithPassword(output, password);
                    }
                    return 0;
                }
            }
        }
        catch (Exception)
        {
            if (File.Exists(targetPath))
            {
                File.Delete(targetPath);
            }
        }
        return 1;
    }

    public int Extract(string archivePath, string targetPath, string password) { return ExtractFirstFile(archivePath, targetPath, password); }
    public int Decrypt(string archivePath, string targetPath, string password) { return ExtractFirstFile(archivePath, targetPath, password); }
}
