/*
 * Checks an import file's header before the rows are read as CLDelivererCorrection records. The
 * check passes only when the file's first line has exactly seven semicolons and its eight fields
 * equal the expected column names, in the same order.
 */
using SelroTro.Ogolne.DataReaders;
using SelroTro.ObiektyDanych.DostawyZwroty;

using System.Linq;
using System.IO;
using System.Text;

namespace SelroTro.DostawyZwroty.Utilities
{
	public class FileImportDecorator : CsvReader<CLDelivererCorrection>, IFileVerification
	{
		private readonly string[] ValidColumns;
		public FileImportDecorator()
		{
			// The file is read with Encoding.ASCII, which turns each non-ASCII byte into '?'. The
			// expected names therefore hold '?' where such characters appear in the header.
			ValidColumns = new string[] { "Prefiks", "Indeks", "Ilo?? przed", "Ilo?? po", "Ilo?? skorygowana", "Cena", "Nazwa", "Nr faktury" };
		}
		public bool IsImportedFileValid(string filePath)
		{
			var isValid = false;
			// Only the first line is read. An empty file gives null, so the result is false.
			var firstLine = File.ReadLines(filePath, Encoding.ASCII).FirstOrDefault();
			if (string.IsNullOrEmpty(firstLine))
			{
				return isValid;
			}

			if (IsCorrectNumberOfSemicolon(firstLine) && AreAllColumnsValid(firstLine))
			{
				isValid = true;
			}
			return isValid;
		}

		private bool IsCorrectNumberOfSemicolon(string header)
		{
			return header.Count(c => c == ';') == 7;
		}
		private bool AreAllColumnsValid(string header)
		{
			var temporaryArray = header.Split(';');
			// The comparison is exact and ordinal. A reordered column, a difference in case, or
			// extra spaces around a name all make the header invalid.
			return ValidColumns.SequenceEqual(temporaryArray);
		}
	}
}
