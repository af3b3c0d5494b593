// Stand-in for the ERP's commercial COM object ASD100Lib.Cial (asd100.dll): the document calls the
// connector makes, on the company's database as a SQLite file (the file the SQL Server stand-in
// keeps for the company's database).
using System;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;

namespace ASD100Lib
{
    /// <summary>
    /// The commercial management object of the company that is open in the process. The company
    /// is the SQLite file named by the environment variable ASD100_COMPANY; its documents are the
    /// rows of F_DOCENTETE (DO_Type, DO_Souche, DO_Piece, DO_TotalTTC). A call does not throw on
    /// failure: it sets <see cref="Erreur"/> (0 when it succeeds).
    /// </summary>
    public class Cial : IDisposable
    {
        /// <summary>Environment variable holding the path of the company file.</summary>
        public const string CompanyVariable = "ASD100_COMPANY";

        /// <summary>No company is open: the variable is not set, or its file does not exist.</summary>
        public const int ErrNoCompany = 1;

        /// <summary>The company's database could not be read.</summary>
        public const int ErrDatabase = 2;

        /// <summary>No document has this type and piece number.</summary>
        public const int ErrDocumentNotFound = 3;

        private SqliteConnection connection;

        /// <summary>Code of the last call's failure, 0 when it succeeded.</summary>
        public int Erreur { get; private set; }

        /// <summary>
        /// The next free piece number of the documents of a type and a numbering series: the
        /// highest number there plus one, with its prefix and width kept ("FA00012" gives
        /// "FA00013"); "1" when the series has no document yet. Nothing is reserved.
        /// </summary>
        public string get_DocNouvPiece(short DO_Type, short DO_Souche)
        {
            string result = null;
            Run(cmd =>
            {
                cmd.CommandText = "SELECT DO_Piece FROM F_DOCENTETE WHERE DO_Type = @type AND DO_Souche = @souche";
                cmd.Parameters.Add(new SqliteParameter("@type", (int)DO_Type));
                cmd.Parameters.Add(new SqliteParameter("@souche", (int)DO_Souche));
                string prefix = "";
                string digits = "0";
                long highest = 0;
                using (IDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (reader.IsDBNull(0))
                            continue;
                        string piece = reader.GetValue(0).ToString().Trim();
                        int start = piece.Length;
                        while (start > 0 && char.IsDigit(piece[start - 1]))
                            start--;
                        long number;
                        if (start < piece.Length && long.TryParse(piece.Substring(start), NumberStyles.None, CultureInfo.InvariantCulture, out number) && number >= highest)
                        {
                            highest = number;
                            prefix = piece.Substring(0, start);
                            digits = piece.Substring(start);
                        }
                    }
                }
                result = prefix + (highest + 1).ToString(CultureInfo.InvariantCulture).PadLeft(digits.Length, '0');
            });
            return result;
        }

        /// <summary>The total including taxes of a document, 0 when it is not found.</summary>
        public double get_DocTotalTTC(short DO_Type, string DO_Piece)
        {
            double result = 0;
            Run(cmd =>
            {
                cmd.CommandText = "SELECT DO_TotalTTC FROM F_DOCENTETE WHERE DO_Type = @type AND DO_Piece = @piece";
                cmd.Parameters.Add(new SqliteParameter("@type", (int)DO_Type));
                cmd.Parameters.Add(new SqliteParameter("@piece", DO_Piece));
                object value = cmd.ExecuteScalar();
                if (value == null)
                    Erreur = ErrDocumentNotFound;
                else if (value != DBNull.Value)
                    result = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            });
            return result;
        }

        /// <summary>Runs one read on the company's database, setting <see cref="Erreur"/>.</summary>
        private void Run(Action<SqliteCommand> read)
        {
            Erreur = 0;
            string file = Environment.GetEnvironmentVariable(CompanyVariable);
            if (string.IsNullOrEmpty(file) || !System.IO.File.Exists(file))
            {
                Erreur = ErrNoCompany;
                return;
            }
            try
            {
                if (connection == null)
                {
                    connection = new SqliteConnection("Data Source=" + file + ";Read Only=True");
                    connection.Open();
                }
                using (SqliteCommand cmd = connection.CreateCommand())
                    read(cmd);
            }
            catch (SqliteException)
            {
                Erreur = ErrDatabase;
            }
        }

        /// <summary>Closes the company's database.</summary>
        public void Dispose()
        {
            if (connection != null)
            {
                connection.Dispose();
                connection = null;
            }
        }
    }
}
