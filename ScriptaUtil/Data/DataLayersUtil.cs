/*
 * Copies values both ways between form controls and public members of a data-layer object, using a
 * field table whose rows pair a column name with a control name; the member is named "pub" plus
 * the column. WritePropertiesToForm reads each member by reflection and turns it into control
 * state through ZetControlWaarde and MaakTekst. LoadPropertiesFromForm goes the other way through
 * ConverteerControlWaarde, ConverteerTekst and ConverteerObject and stops at the first value that
 * does not convert. CheckLastChangeDate and CheckCurrentRecord compare a stored change date at
 * whole seconds and list per-column differences. Number text follows Program.PuntAlsDecimaalTeken.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace ScriptaUtil.DataLayer
{
    /// <summary>
    /// Brug tussen de gegenereerde datalaagklassen (property pub[Kolom] per tabelkolom) en de controls
    /// van een formulier. Welke control bij welke kolom hoort staat in de formuliervelden
    /// (MAccFormulierVelden): FormVeldTabelVeld is de kolom, FormVeldControl de naam van de control.
    /// </summary>
    public static class DataLayersUtil
    {
        /// <summary>
        /// These are the two columns the field table must contain; without either, both copy
        /// methods return false before touching any control or member.
        /// </summary>
        internal const string KolomTabelVeld = "FormVeldTabelVeld";
        internal const string KolomControl = "FormVeldControl";

        /// <summary>
        /// Zet de waarden van de datalaag-properties in de controls uit dtFormulierVelden.
        /// Controls of properties die niet bestaan worden overgeslagen.
        /// </summary>
        public static bool WritePropertiesToForm(Form Formulier, DataTable dtFormulierVelden, object DataLayerObject)
        {
            if (Formulier == null || dtFormulierVelden == null || DataLayerObject == null)
            {
                return false;
            }
            if (!dtFormulierVelden.Columns.Contains(KolomTabelVeld) || !dtFormulierVelden.Columns.Contains(KolomControl))
            {
                return false;
            }

            foreach (DataRow Regel in dtFormulierVelden.Rows)
            {
                // Finds the control anywhere among the form's nested controls; an empty name
                // yields null, and of several matches the first found is used.
                Control Veld = ZoekControl(Formulier, Regel[KolomControl].ToString());
                // Lookup for reading: a readable public instance property named "pub" plus the
                // column, else a public instance field; the name must match case exactly.
                MemberInfo Lid = ZoekLid(DataLayerObject.GetType(), "pub" + Regel[KolomTabelVeld].ToString(), false);
                // Rows whose control or member is missing are skipped silently, so the method
                // still returns true even when no row matched.
                if (Veld == null || Lid == null)
                {
                    continue;
                }
                // The member value becomes control state according to the control type, e.g. a
                // decimal 2.5 in a text box shows as "2,5" when the nl-NL culture applies.
                ZetControlWaarde(Veld, LeesLid(Lid, DataLayerObject));
            }
            return true;
        }

        /// <summary>
        /// Leest de controls uit dtFormulierVelden terug in de datalaag-properties. Geeft false (na een
        /// melding) als een ingevulde waarde niet bij het type van de property past.
        /// </summary>
        public static bool LoadPropertiesFromForm(Form Formulier, DataTable dtFormulierVelden, object DataLayerObject)
        {
            if (Formulier == null || dtFormulierVelden == null || DataLayerObject == null)
            {
                return false;
            }
            if (!dtFormulierVelden.Columns.Contains(KolomTabelVeld) || !dtFormulierVelden.Columns.Contains(KolomControl))
            {
                return false;
            }

            foreach (DataRow Regel in dtFormulierVelden.Rows)
            {
                string TabelVeld = Regel[KolomTabelVeld].ToString();
                Control Veld = ZoekControl(Formulier, Regel[KolomControl].ToString());
                // Lookup for writing: the property must have a setter, and a field must not be
                // readonly.
                MemberInfo Lid = ZoekLid(DataLayerObject.GetType(), "pub" + TabelVeld, true);
                if (Veld == null || Lid == null)
                {
                    continue;
                }

                // This may be a Nullable type; ConverteerControlWaarde unwraps it and then lets an
                // empty control produce null.
                Type Doeltype = LidType(Lid);
                object Waarde;
                // On a failed conversion the loop stops, but members written for earlier rows keep
                // their new values.
                if (!ConverteerControlWaarde(Veld, Doeltype, out Waarde))
                {
                    ScriptaMessageBoxNew.Show("Ongeldige waarde \"" + Veld.Text + "\" in veld " + TabelVeld + ", bewaren afgebroken", "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Formulier.Name);
                    // Any exception from focusing is swallowed, so the method still reports the
                    // failure.
                    try
                    {
                        Veld.Focus();
                    }
                    catch
                    {
                    }
                    return false;
                }
                // The converted value already has the member's type, or is null for a nullable
                // member.
                SchrijfLid(Lid, DataLayerObject, Waarde);
            }
            return true;
        }

        /// <summary>
        /// Optimistische controle: true als [Prefix]LastChangeDate van het record in de database niet
        /// later is dan LastChangeDate (het moment waarop de gegevens zijn ingelezen), of als er geen
        /// record of datum is.
        /// </summary>
        public static async Task<bool> CheckLastChangeDate(int ID, string IDVeld, DateTime LastChangeDate, string Tabel, string Prefix)
        {
            // Only ID is a query parameter; table, key column and prefix go into the SQL text as
            // given, so they must be valid identifiers. Nothing after the await uses a control.
            DataTable dtHuidig = await ScriptaMySql.dtParameterAsync(
                "Select " + Prefix + "LastChangeDate as LastChangeDate from " + Tabel + " where " + IDVeld + " = @ID",
                Program.ScriptaMedewerker,
                new MySqlParameter("@ID", ID)).ConfigureAwait(false);

            // A missing record or a NULL date counts as no conflict.
            if (dtHuidig.Rows.Count == 0 || dtHuidig.Rows[0]["LastChangeDate"] == DBNull.Value)
            {
                return true;
            }

            DateTime Database;
            try
            {
                Database = Convert.ToDateTime(dtHuidig.Rows[0]["LastChangeDate"]);
            }
            catch
            {
                // A value that does not convert to a date also counts as no conflict.
                return true;
            }
            // Both sides are cut to whole seconds: 10:15:30.7 in the database against 10:15:30.2
            // loaded compares equal and gives true, while 10:15:31 gives false.
            return OpSeconden(Database) <= OpSeconden(LastChangeDate);
        }

        /// <summary>
        /// Het record is na het inlezen door een ander gewijzigd: toont per kolom de waarde in de
        /// database naast de waarde die nu bewaard wordt, zodat de gebruiker ziet wat overschreven wordt.
        /// </summary>
        public static void CheckCurrentRecord(object DataLayerObject, DataTable dtOld, string Tabel)
        {
            // Only the first row of dtOld is compared; with no row or a null argument nothing is
            // shown.
            if (DataLayerObject == null || dtOld == null || dtOld.Rows.Count == 0)
            {
                return;
            }

            List<string> Verschillen = new List<string>();
            foreach (DataColumn Kolom in dtOld.Columns)
            {
                // Change-date columns are left out of the comparison.
                if (Kolom.ColumnName.EndsWith("LastChangeDate"))
                {
                    continue;
                }
                // Columns without a readable pub member are not compared.
                MemberInfo Lid = ZoekLid(DataLayerObject.GetType(), "pub" + Kolom.ColumnName, false);
                if (Lid == null)
                {
                    continue;
                }
                // Both sides go through the same normalisation, so a decimal 1.50 from the
                // database and a double 1.5 in the object both give "1.5", and bool true equals a
                // stored 1.
                string InDatabase = TekstVoorVergelijking(dtOld.Rows[0][Kolom]);
                string Nieuw = TekstVoorVergelijking(LeesLid(Lid, DataLayerObject));
                if (InDatabase != Nieuw)
                {
                    Verschillen.Add(Kolom.ColumnName + ": \"" + InDatabase + "\" wordt \"" + Nieuw + "\"");
                }
            }

            // The message has only an OK button, and the method returns no result.
            if (Verschillen.Count > 0)
            {
                ScriptaMessageBoxNew.Show("Dit record van " + Tabel + " is na het inlezen door een andere gebruiker gewijzigd. Bij bewaren worden deze waarden overschreven:\r\n\r\n" + string.Join("\r\n", Verschillen),
                    "", MessageBoxButtons.OK, MessageBoxIcon.None, true, "", Tabel);
            }
        }

        // ************************************************************
        // Hulpfuncties
        // ************************************************************

        static DateTime OpSeconden(DateTime Datum)
        {
            // Builds a new date from the parts down to seconds, dropping fractions of a second and
            // the Kind.
            return new DateTime(Datum.Year, Datum.Month, Datum.Day, Datum.Hour, Datum.Minute, Datum.Second);
        }

        static string TekstVoorVergelijking(object Waarde)
        {
            if (Waarde == null || Waarde == DBNull.Value)
            {
                return "";
            }
            if (Waarde is DateTime)
            {
                DateTime Datum = (DateTime)Waarde;
                // A year below 1000, such as DateTime.MinValue, compares as empty, so it matches a
                // NULL column.
                return Datum.Year < 1000 ? "" : Datum.ToString("dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            }
            if (Waarde is double || Waarde is decimal || Waarde is float)
            {
                // Floating types are compared as invariant double text, so 2.50m gives "2.5".
                return Convert.ToDouble(Waarde).ToString(CultureInfo.InvariantCulture);
            }
            if (Waarde is bool)
            {
                return ((bool)Waarde) ? "1" : "0";
            }
            return Waarde.ToString();
        }

        static Control ZoekControl(Form Formulier, string Naam)
        {
            if (string.IsNullOrEmpty(Naam))
            {
                return null;
            }
            Control[] Gevonden = Formulier.Controls.Find(Naam, true);
            return Gevonden.Length > 0 ? Gevonden[0] : null;
        }

        static MemberInfo ZoekLid(Type Type, string Naam, bool Schrijven)
        {
            // Properties win over fields; indexers are rejected, and the Schrijven flag decides
            // whether a setter or a getter is required.
            PropertyInfo Eigenschap = Type.GetProperty(Naam, BindingFlags.Public | BindingFlags.Instance);
            if (Eigenschap != null && Eigenschap.GetIndexParameters().Length == 0 && (Schrijven ? Eigenschap.CanWrite : Eigenschap.CanRead))
            {
                return Eigenschap;
            }
            FieldInfo Veld = Type.GetField(Naam, BindingFlags.Public | BindingFlags.Instance);
            // A readonly field is accepted for reading but not for writing.
            if (Veld != null && (!Schrijven || !Veld.IsInitOnly))
            {
                return Veld;
            }
            return null;
        }

        static Type LidType(MemberInfo Lid)
        {
            // Only properties and fields are handled, the two kinds ZoekLid returns.
            return Lid is PropertyInfo ? ((PropertyInfo)Lid).PropertyType : ((FieldInfo)Lid).FieldType;
        }

        static object LeesLid(MemberInfo Lid, object Object)
        {
            return Lid is PropertyInfo ? ((PropertyInfo)Lid).GetValue(Object, null) : ((FieldInfo)Lid).GetValue(Object);
        }

        static void SchrijfLid(MemberInfo Lid, object Object, object Waarde)
        {
            if (Lid is PropertyInfo)
            {
                ((PropertyInfo)Lid).SetValue(Object, Waarde, null);
            }
            else
            {
                ((FieldInfo)Lid).SetValue(Object, Waarde);
            }
        }

        static CultureInfo GetalCultuur()
        {
            // When Program.PuntAlsDecimaalTeken is true this is the invariant culture (dot as
            // decimal sign), otherwise nl-NL (comma); a new nl-NL culture is created on each call.
            return Program.PuntAlsDecimaalTeken ? CultureInfo.InvariantCulture : new CultureInfo("nl-NL");
        }

        /// <summary>
        /// Tekst zoals een control hem toont: datums als dd-MM-yyyy (met tijd als die er is of het veld
        /// een datum/tijd-veld is), getallen met het ingestelde decimaalteken.
        /// </summary>
        static string MaakTekst(Control Veld, object Waarde)
        {
            if (Waarde == null || Waarde == DBNull.Value)
            {
                return "";
            }
            if (Waarde is DateTime)
            {
                DateTime Datum = (DateTime)Waarde;
                // A year below 1000 shows as an empty field rather than as a date.
                if (Datum.Year < 1000)
                {
                    return "";
                }
                ScriptaTextBox Tekstvak = Veld as ScriptaTextBox;
                // A time-only ScriptaTextBox shows hours and minutes, so seconds are not
                // displayed.
                if (Tekstvak != null && Tekstvak.ScriptaTijdVeld && !Tekstvak.ScriptaDatumVeld && !Tekstvak.ScriptaDatumTijdVeld)
                {
                    return Datum.ToString("HH:mm", CultureInfo.InvariantCulture);
                }
                // A date-only ScriptaTextBox shows just the date, even when the value has a time
                // part.
                if (Tekstvak != null && Tekstvak.ScriptaDatumVeld && !Tekstvak.ScriptaDatumTijdVeld)
                {
                    return Datum.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
                }
                // Controls without these flags, and a null Veld, drop the time only at midnight:
                // 14:30 gives the date with HH:mm:ss, while 00:00 gives the date alone.
                if ((Tekstvak == null || !Tekstvak.ScriptaDatumTijdVeld) && Datum.TimeOfDay == TimeSpan.Zero)
                {
                    return Datum.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
                }
                return Datum.ToString("dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            }
            if (Waarde is double)
            {
                // This is general format without group separators, e.g. 1234.5 becomes "1234,5"
                // under nl-NL and "1234.5" under the invariant culture.
                return ((double)Waarde).ToString(GetalCultuur());
            }
            if (Waarde is decimal)
            {
                return ((decimal)Waarde).ToString(GetalCultuur());
            }
            if (Waarde is float)
            {
                return ((float)Waarde).ToString(GetalCultuur());
            }
            return Waarde.ToString();
        }

        static bool IsWaar(object Waarde)
        {
            // null and DBNull are false; other non-bool values go through their text, so 1 and -1
            // are true, while 2 or unrecognised text are false.
            if (Waarde == null || Waarde == DBNull.Value)
            {
                return false;
            }
            if (Waarde is bool)
            {
                return (bool)Waarde;
            }
            bool Resultaat;
            if (LeesBool(Waarde.ToString(), out Resultaat))
            {
                return Resultaat;
            }
            return false;
        }

        static bool LeesBool(string Tekst, out bool Resultaat)
        {
            // Matching is trimmed and case-insensitive; an empty string is a recognised false, not
            // a failure.
            switch ((Tekst ?? "").Trim().ToLowerInvariant())
            {
                case "":
                case "0":
                case "false":
                case "onwaar":
                case "nee":
                    Resultaat = false;
                    return true;
                case "1":
                case "-1":
                case "true":
                case "waar":
                case "ja":
                    Resultaat = true;
                    return true;
            }
            // Any other text leaves Resultaat false and reports failure.
            Resultaat = false;
            return false;
        }

        static void ZetControlWaarde(Control Veld, object Waarde)
        {
            // CheckBox and RadioButton only take a truth value, decided by IsWaar.
            if (Veld is CheckBox)
            {
                ((CheckBox)Veld).Checked = IsWaar(Waarde);
                return;
            }
            if (Veld is RadioButton)
            {
                ((RadioButton)Veld).Checked = IsWaar(Waarde);
                return;
            }
            if (Veld is DateTimePicker)
            {
                DateTimePicker Kiezer = (DateTimePicker)Veld;
                // A non-date value, or one outside the picker's MinDate to MaxDate range such as a
                // year-1 date, leaves the picker unchanged.
                if (Waarde is DateTime && (DateTime)Waarde >= Kiezer.MinDate && (DateTime)Waarde <= Kiezer.MaxDate)
                {
                    Kiezer.Value = (DateTime)Waarde;
                }
                return;
            }
            if (Veld is NumericUpDown)
            {
                NumericUpDown Teller = (NumericUpDown)Veld;
                try
                {
                    // null counts as 0 and the value is clamped: with Minimum 0 and Maximum 100,
                    // 250 becomes 100. A value that cannot convert leaves the control unchanged.
                    decimal Getal = Convert.ToDecimal(Waarde ?? 0);
                    Teller.Value = Math.Max(Teller.Minimum, Math.Min(Teller.Maximum, Getal));
                }
                catch
                {
                }
                return;
            }
            if (Veld is ComboBox)
            {
                ComboBox Keuzelijst = (ComboBox)Veld;
                // Only a bound list with a ValueMember selects by value, and any exception there
                // is swallowed; other ComboBoxes fall through to the text path below.
                if (Keuzelijst.DataSource != null && !string.IsNullOrEmpty(Keuzelijst.ValueMember))
                {
                    try
                    {
                        Keuzelijst.SelectedValue = Waarde;
                    }
                    catch
                    {
                    }
                    return;
                }
            }

            // All remaining controls get formatted text via MaakTekst.
            string Tekst = MaakTekst(Veld, Waarde);
            Veld.Text = Tekst;
            ScriptaTextBox ScriptaVak = Veld as ScriptaTextBox;
            if (ScriptaVak != null)
            {
                // TextOld gets the same text, so the freshly loaded value does not count as a
                // change.
                ScriptaVak.TextOld = Tekst;
            }
        }

        static bool ConverteerControlWaarde(Control Veld, Type Doeltype, out object Waarde)
        {
            // For a Nullable target the underlying type is used, and an empty control may yield
            // null instead of a default.
            Type Onderliggend = Nullable.GetUnderlyingType(Doeltype);
            bool MagLeeg = Onderliggend != null;
            Type Type = Onderliggend ?? Doeltype;

            // Controls met een eigen waarde
            if (Veld is CheckBox || Veld is RadioButton)
            {
                // The checked state is converted, so an int member receives 1 or 0 and a string
                // member "True" or "False".
                bool Aangevinkt = Veld is CheckBox ? ((CheckBox)Veld).Checked : ((RadioButton)Veld).Checked;
                return ConverteerObject(Aangevinkt, Type, out Waarde);
            }
            if (Veld is DateTimePicker)
            {
                // A picker always has a value, so this path never produces an empty or null
                // result.
                return ConverteerObject(((DateTimePicker)Veld).Value, Type, out Waarde);
            }
            if (Veld is NumericUpDown)
            {
                // Convert.ChangeType rounds a decimal such as 3.7 to 4 for an int member.
                return ConverteerObject(((NumericUpDown)Veld).Value, Type, out Waarde);
            }
            if (Veld is ComboBox)
            {
                ComboBox Keuzelijst = (ComboBox)Veld;
                if (Keuzelijst.DataSource != null && !string.IsNullOrEmpty(Keuzelijst.ValueMember))
                {
                    object Gekozen = Keuzelijst.SelectedValue;
                    if (Gekozen == null || Gekozen == DBNull.Value)
                    {
                        // No selection gives null for a nullable member, else the type's default,
                        // such as 0 or an empty string.
                        Waarde = MagLeeg ? null : StandaardWaarde(Type);
                        return true;
                    }
                    return ConverteerObject(Gekozen, Type, out Waarde);
                }
            }

            // Tekst
            string Tekst = (Veld.Text ?? "").Trim();
            if (Type == typeof(string))
            {
                // A string member receives the untrimmed text, blanks included.
                Waarde = Veld.Text ?? "";
                return true;
            }
            // Blank text gives null or the default: an int member becomes 0, a bool false, a
            // DateTime DateTime.MinValue.
            if (Tekst == "")
            {
                Waarde = MagLeeg ? null : StandaardWaarde(Type);
                return true;
            }
            return ConverteerTekst(Tekst, Type, out Waarde);
        }

        /// <summary>
        /// This supplies the default for an empty control: the zero value for value types via
        /// Activator, null for reference types other than string.
        /// </summary>
        static object StandaardWaarde(Type Type)
        {
            // An empty pick list leaves a text property empty, not null (the data layers quote it).
            return Type == typeof(string) ? "" : Type.IsValueType ? Activator.CreateInstance(Type) : null;
        }

        /// <summary>
        /// Any exception from a conversion returns false with Waarde null.
        /// </summary>
        static bool ConverteerObject(object Bron, Type Type, out object Waarde)
        {
            Waarde = null;
            try
            {
                if (Type == typeof(string))
                {
                    // Dates become display text via MaakTekst without a control; other values use
                    // invariant text.
                    Waarde = Bron is DateTime ? MaakTekst(null, Bron) : Convert.ToString(Bron, CultureInfo.InvariantCulture);
                    return true;
                }
                // Non-bool sources go through their text: a value whose text is "1" is true, while
                // "2" fails.
                if (Type == typeof(bool) && !(Bron is bool))
                {
                    bool Resultaat;
                    bool Gelukt = LeesBool(Convert.ToString(Bron, CultureInfo.InvariantCulture), out Resultaat);
                    Waarde = Resultaat;
                    return Gelukt;
                }
                if (Type.IsEnum)
                {
                    // Enums are built from the integer value, e.g. 3 gives the member with value
                    // 3; an undefined number is not rejected.
                    Waarde = Enum.ToObject(Type, Convert.ToInt32(Bron));
                    return true;
                }
                // Everything else uses Convert.ChangeType, so for example a DateTime into an int
                // member throws and returns false.
                Waarde = Convert.ChangeType(Bron, Type, CultureInfo.InvariantCulture);
                return true;
            }
            catch
            {
                return false;
            }
        }

        static bool ConverteerTekst(string Tekst, Type Type, out object Waarde)
        {
            Waarde = null;
            if (Type == typeof(bool))
            {
                bool Resultaat;
                bool Gelukt = LeesBool(Tekst, out Resultaat);
                Waarde = Resultaat;
                return Gelukt;
            }
            if (Type == typeof(DateTime))
            {
                // A DateTime.MinValue result from ScriptaMySql.MaakDatumVanString is taken as
                // unreadable text.
                DateTime Datum = ScriptaMySql.MaakDatumVanString(Tekst);
                if (Datum == DateTime.MinValue)
                {
                    return false;
                }
                Waarde = Datum;
                return true;
            }
            if (Type == typeof(double) || Type == typeof(decimal) || Type == typeof(float))
            {
                decimal Getal;
                if (!LeesGetal(Tekst, out Getal))
                {
                    return false;
                }
                // The text is parsed as decimal first and then converted, so "1,5" reaches a
                // double member as 1.5.
                Waarde = Convert.ChangeType(Getal, Type, CultureInfo.InvariantCulture);
                return true;
            }
            if (Type == typeof(int) || Type == typeof(long) || Type == typeof(short) || Type == typeof(byte))
            {
                long Geheel;
                // Only invariant whole numbers are accepted: "1.0" or text with separators fails,
                // while a sign and surrounding spaces are allowed.
                if (!long.TryParse(Tekst, NumberStyles.Integer, CultureInfo.InvariantCulture, out Geheel))
                {
                    return false;
                }
                try
                {
                    // Narrowing can overflow, e.g. "300" into a byte, which returns false.
                    Waarde = Convert.ChangeType(Geheel, Type, CultureInfo.InvariantCulture);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            // Other types, such as enums or char, go through ConverteerObject with the text as
            // source.
            return ConverteerObject(Tekst, Type, out Waarde);
        }

        /// <summary>
        /// Getal met het ingestelde decimaalteken; lukt dat niet dan met het andere (1,5 en 1.5).
        /// </summary>
        static bool LeesGetal(string Tekst, out decimal Getal)
        {
            // Tries the configured culture, then the other one. With nl-NL first, "1.5" fails
            // there because group separators are not allowed, and then parses as 1.5 invariantly;
            // "1.000,5" fails in both. Exponents like "1e3" are accepted.
            CultureInfo Eerste = GetalCultuur();
            CultureInfo Tweede = Program.PuntAlsDecimaalTeken ? new CultureInfo("nl-NL") : CultureInfo.InvariantCulture;
            NumberStyles Stijl = NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowExponent;
            return decimal.TryParse(Tekst, Stijl, Eerste, out Getal) || decimal.TryParse(Tekst, Stijl, Tweede, out Getal);
        }
    }
}
