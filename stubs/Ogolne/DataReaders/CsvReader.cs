// Stand-in for the maker's SelroTro.Ogolne.DataReaders: the base of the module's correction-file
// reader (none of its members is used) and the file check it implements.
namespace SelroTro.Ogolne.DataReaders
{
    public class CsvReader<T> { }

    public interface IFileVerification
    {
        bool IsImportedFileValid(string filePath);
    }
}
