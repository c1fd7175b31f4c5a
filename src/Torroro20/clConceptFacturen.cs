/*
 * Imports registrant rows from a downloaded DataTable into the branch's TorroroRegistranten table
 * and then links registrants to debtor records. InlezenRegistranten reads the table layout with
 * DESCRIBE and builds one INSERT ... ON DUPLICATE KEY UPDATE per import row, formatting each value
 * by its MySQL column type. It collects truncation notes in the shared pubOpmerkingenInlezen list,
 * then calls BerekenDebiteurStatus and shows the notes. BerekenDebiteurStatus matches registrants
 * whose DebiteurStatus is still 0 against non-expired debtor rows, first by ID and then by
 * business email.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace BelvoBex.Torroro20
	{
	public static class clConceptFacturen
		{
		#region Inlezen deelnemers
		/// <summary>
		/// Reset at the start of each InlezenRegistranten call and shown in one message box at its
		/// end.
		/// </summary>
		public static List<string> pubOpmerkingenInlezen = new List<string>();

		/// <summary>
		/// Backslashes are doubled first so the backslashes added before quotes are not doubled
		/// again; a"b becomes a\"b, for use inside double-quoted SQL literals.
		/// </summary>
		private static string MaakSqlVeilig(string strWaarde)
			{
			return strWaarde.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("'", "\\'");
			}

		/// <summary>
		/// Trims, then returns an invariant-culture integer, or 1/0 for true/false in any letter
		/// case; " 42 " gives "42", "False" gives "0". Anything else, including an empty value,
		/// throws FormatException out of the caller.
		/// </summary>
		private static string MaakSqlGetal(string strWaarde)
			{
			string strGetal = strWaarde.Trim();
			long lngGetal;
			if (long.TryParse(strGetal, NumberStyles.Integer, CultureInfo.InvariantCulture, out lngGetal)) { return lngGetal.ToString(CultureInfo.InvariantCulture); }
			bool blnWaarde;
			if (bool.TryParse(strGetal, out blnWaarde)) { return blnWaarde ? "1" : "0"; }
			throw new FormatException("Waarde '" + strWaarde + "' is geen geheel getal");
			}

		/// <summary>
		/// Upserts every import row into MA&lt;vestiging&gt;TorroroRegistranten, one statement per
		/// row, then recomputes debtor status. Returns false only when the import is empty.
		/// </summary>
		public static async System.Threading.Tasks.Task<bool> InlezenRegistranten(DataTable dtTorroroImport)
			{
				// Reset before the empty check, so an empty import leaves no notes from an earlier
				// run.
				pubOpmerkingenInlezen = new List<string>();
			if (dtTorroroImport.Rows.Count == 0)
				{
				ScriptaUtil.ScriptaMessageBoxNew.Show("Maak eerst een download van de Torroro website en lees die in");
				return false;
				}
			// DESCRIBE gives one row per table column with its Field, Type and key; statements use
			// only columns found both here and in the import.
			DataTable dtTorroroImportDescription = ScriptaUtil.ScriptaMySql.dtAlgemeen("Describe MA" + Program.VestigingString + "TorroroRegistranten"); 
			for (int i = 0 ; i < dtTorroroImport.Rows.Count ; i++)
				{
				// Is registrant al bekend?
				DataTable dtTemp = await BelvoBex.clMisaData.dtAlgemeenAsync("Select * from MA" + Program.VestigingString + "TorroroRegistranten where ID = " + MaakSqlGetal(dtTorroroImport.Rows[i]["ID"].ToString()));
				if (dtTemp.Rows.Count > 0)
					{

 					StringBuilder sbVerslag = new StringBuilder();
					string []arrVeldenInCMS = { "Voornaam",  "Achternaam",  "Tussenvoegsel",  "Email",  "Telefoonnummer",  "PostHuisnummer",  "PostToevoeging",  "PostPostcode",  "PostPlaats"};
					for (int k =0 ;k  < arrVeldenInCMS.GetUpperBound(0); k++)
						{
						string strTorroro = dtTorroroImport.Rows[i][arrVeldenInCMS[k]].ToString().Trim();
						string strBelvoBex = dtTemp.Rows[0][arrVeldenInCMS[k]].ToString().Trim();
						if (strTorroro != strBelvoBex)
							{ sbVerslag.Append("Veld " + arrVeldenInCMS[k] + " in CMS:" + strTorroro + " in BelvoBex: " + strBelvoBex + "\r\n"); }
						}
					}
				// Database waarden bepalen
				string strSql = "Insert into MA" + Program.VestigingString + "TorroroRegistranten (";
				string strValues = ") values (";
				string strUpdate = " ON DUPLICATE KEY UPDATE ";
				for (int j = 0 ; j < dtTorroroImportDescription.Rows.Count ; j++)
					{
					string strField = dtTorroroImportDescription.Rows[j]["Field"].ToString();
					// Nagaan of er een overeenkomstig veld in het importbestand zit
					if (dtTorroroImport.Columns.Contains(strField))
						{
						strSql = strSql + strField + ", ";
						string strType = dtTorroroImportDescription.Rows[j]["Type"].ToString().ToLower();
						// Drops the size part, so "varchar(50)" becomes "varchar" and "int(11)"
						// becomes "int".
						if (strType.IndexOf("(") > 0) { strType = strType.Substring(0, strType.IndexOf("(")); }
						switch (strType)
							{
							case "varchar":
								string strContent = dtTorroroImport.Rows[i][strField].ToString();
								// For "varchar(50)", strType has length 7, so Substring(8) yields
								// "50)"; the next line removes the ")" to leave "50".
								string strTorroroDBLength = dtTorroroImportDescription.Rows[j]["Type"].ToString().Substring(strType.Length+1);
								// Laatste teken afhalen
								strTorroroDBLength = strTorroroDBLength.Substring(0, (strTorroroDBLength.Length-1));
                                int intLength = Convert.ToInt32(strTorroroDBLength);
								// A 60-character value for a varchar(50) column keeps its first 50
								// characters and adds a note.
								if (strContent.Length > intLength) 
									{
									pubOpmerkingenInlezen.Add("Veld " + strField + " bevat in het importbestand bij ID " + dtTorroroImport.Rows[i]["ID"].ToString() + "de waarde '" + strContent + "', deze heeft een lengte van " + strContent.Length + ". In de database is plaats voor " + intLength + " tekens, daarom wordt deze waarde afgekapt tot '" + strContent.Substring(0,intLength) + "'"); 
									strContent = strContent.Substring(0,intLength);
									}
								strValues = strValues + "\"" + MaakSqlVeilig(strContent) + "\", ";
								strUpdate = strUpdate + " " + strField + " =\"" + MaakSqlVeilig(strContent) + "\", ";
								break;
							case "int":
								string strConvDatum = MaakSqlGetal(dtTorroroImport.Rows[i][strField].ToString());
								strValues = strValues + strConvDatum + ", ";
								// Int columns enter the update part only when the key is PRI, so
								// other int columns keep their stored value on a duplicate ID.
								if (dtTorroroImportDescription.Rows[j]["KEY"].ToString()=="PRI") { strUpdate = strUpdate + " " + strField + " = " + strConvDatum + ", "; }
								break;
							case "tinyint":
								string strMisaUit ="";
								switch (strField)
									{
									case "AVND_PASOK":
                                        {
                                            strMisaUit = dtTorroroImport.Rows[i][strField].ToString();
                                        }
										break;
									default:
										strMisaUit = dtTorroroImport.Rows[i][strField].ToString();
										break;
									}
								// Tinyint values go only into the insert part; on a duplicate key
								// the stored value stays.
								strValues = strValues + MaakSqlGetal(strMisaUit) + ", ";
								break;
							case "date":
								string strConvDatumNew = dtTorroroImport.Rows[i][strField].ToString();
								// The zero date becomes NULL for a new row; the update part is
								// left out, so an existing row keeps its date.
								if (strConvDatumNew=="00-00-0000") {  strValues += "null, "; }
								else
									{
									strConvDatumNew = ScriptaUtil.ScriptaMySql.MaakMySqlDatum(ScriptaUtil.ScriptaMySql.MaakDatumVanString(strConvDatumNew));
									strValues = strValues + strConvDatumNew + ", ";
									strUpdate = strUpdate + " " + strField + " =" + strConvDatumNew + ", ";
									} break;
							case "datetime":
								string strConvDatumTijdNew = dtTorroroImport.Rows[i][strField].ToString();
								if (strConvDatumTijdNew == "00-00-0000 00:00:00") { strValues += "null, "; }
								else
									{
									strConvDatumTijdNew = ScriptaUtil.ScriptaMySql.MaakMySqlDatumTijd(ScriptaUtil.ScriptaMySql.MaakDatumVanString(strConvDatumTijdNew));
									strValues = strValues + strConvDatumTijdNew + ", ";
									strUpdate = strUpdate + " " + strField + " =" + strConvDatumTijdNew + ", ";
									}
								break;
							default:
								// Shown once per row for each unknown column type; the value is
								// inserted as a quoted string but not updated.
								ScriptaUtil.ScriptaMessageBoxNew.Show("Type " + strType + "niet gedefinieerd");
								strValues += "\"" + MaakSqlVeilig(dtTorroroImport.Rows[i][strField].ToString()) + "\", ";
								break;
							}
						}
					}
				// Today's date is always appended, so each of the three strings ends with ", " and
				// the trims below never cut into the opening text.
				string strComd = ScriptaUtil.ScriptaMySql.MaakMySqlDatum(DateTime.Today);
				strSql += "DatumLaattsteImport, ";
 				strValues = strValues + strComd + ", ";
				strUpdate = strUpdate + " DatumLaattsteImport = " + strComd + ", ";
				strValues = strValues.Substring(0, strValues.Length - 2) + ")";
				strUpdate = strUpdate.Substring(0, (strUpdate.Length-2));
				// Produces for example "Insert into MA01TorroroRegistranten (ID,
				// DatumLaattsteImport) values (5, <date>) ON DUPLICATE KEY UPDATE  ID = 5,
				// DatumLaattsteImport = <date>".
				strSql = strSql.Substring(0,strSql.Length-2) + strValues + strUpdate;

						// Each statement is awaited before the next row is handled, so rows are
						// written in import order.
						await ScriptaUtil.ScriptaMySql.RunSQLAsync(strSql);

				}
				// Runs once after all rows, so registrants added by this import are matched in the
				// same call.
				await BerekenDebiteurStatus();
			if (pubOpmerkingenInlezen.Count > 0)
				{
					string strOpmerkingenInlezen = "Bijzonderheden bij inlezen:\r\n";
					for (int o = 0 ; o < pubOpmerkingenInlezen.Count ; o++)
					{
						strOpmerkingenInlezen = strOpmerkingenInlezen + pubOpmerkingenInlezen[o].ToString();
					}
				ScriptaUtil.ScriptaMessageBoxNew.Show(strOpmerkingenInlezen);
				}
			return true;
			}

		/// <summary>
		/// Status 101 means matched by ID, 102 matched by business email, 103 either match on a
		/// debtor with AVDebVerzamel set; rows with a nonzero status are never re-examined here.
		/// </summary>
		public static async System.Threading.Tasks.Task BerekenDebiteurStatus()
			{
			// Alleen registranten met debiteurstatus 0 worden bekeken
			string strSql0 = "Select * from MA" + Program.VestigingString + "TorroroRegistranten where DebiteurStatus = 0";
			// Both tables are loaded once and matched in memory with DataTable.Select instead of
			// per-row queries.
			DataTable dtRegistranten = ScriptaUtil.ScriptaMySql.dtAlgemeen(strSql0);
			string strSql = "Select * from MA" + Program.VestigingString + "TorroroAVDebiteuren where AVDebVervallen = false";
			DataTable dtDebiteuren = ScriptaUtil.ScriptaMySql.dtAlgemeen(strSql);
			for (int i = 0 ; i < dtRegistranten.Rows.Count ; i++)
			{
				int DebStatus = 0;
				string DebAV = "";
				// Single quotes are doubled for the filter expression, so O'Neil becomes
				// 'O''Neil'.
				string strSelect = "AVDebSUB_NR = '" + dtRegistranten.Rows[i]["ID"].ToString().Replace("'", "''") + "'";
				DataRow[] DataRij = dtDebiteuren.Select(strSelect);
				// GetUpperBound(0) is -1 for an empty result; when several debtors match, the
				// first is used.
				if (DataRij.GetUpperBound(0) > -1) 
							{
							DebAV = DataRij[0]["AVDebSUB_NR"].ToString();
							if (Convert.ToBoolean(DataRij[0]["AVDebVerzamel"])) { DebStatus = 103; }
							else { DebStatus = 101; }
							}
				// The email lookup is tried only when the ID lookup found nothing and BedrijfsMail
				// is not blank.
				if ((DebStatus == 0)  && (dtRegistranten.Rows[i]["BedrijfsMail"].ToString().Trim()!=""))
					{
					strSelect = "AVDebMAIL_BUS = '" + dtRegistranten.Rows[i]["BedrijfsMail"].ToString().Replace("'", "''") + "'";
					DataRow[] DataRij2 = dtDebiteuren.Select(strSelect);
					if (DataRij2.GetUpperBound(0) > -1) 
							{
							// Here DebAV is the matched debtor's own AVDebSUB_NR, which may differ
							// from the registrant's ID.
							DebAV = DataRij2[0]["AVDebSUB_NR"].ToString();
							if (Convert.ToBoolean(DataRij2[0]["AVDebVerzamel"])) { DebStatus = 103; }
							else { DebStatus = 102; }
							}
					}
				// Registrants without a match keep status 0 and are examined again on the next
				// run.
				if (DebStatus > 0)
					{
                    await clMisaData.RunSQL("Update MA" + Program.VestigingString + "TorroroRegistranten set DebiteurAV = '" + MaakSqlVeilig(DebAV) + "', DebiteurStatus = " + DebStatus.ToString() + " where ID = " + MaakSqlGetal(dtRegistranten.Rows[i]["ID"].ToString()));
					}
				}

			}



		#endregion
		}
	}
