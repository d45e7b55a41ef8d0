/*
 * Saves one event registration to SQL Server. RegisterEntities carries every form value in plain
 * get/set properties, and its constructor gives each one a non-null starting value.
 * AccessData.Set_Register maps each property to a same-named parameter of the stored procedure
 * stp_insert_Register and runs it on a new connection built from the DataRegister connection
 * string. The caller learns only success or failure through the returned bool, because no
 * exception leaves Set_Register.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Capatilityweek.AccessData
{
    /// <summary>
    /// Holds no fields, so creating a new instance for each call, as the Index page does, carries
    /// no shared state between saves.
    /// </summary>
    public class AccessData
    {
        /// <summary>
        /// Returns true once the procedure has run without throwing. It returns false when anything
        /// throws: a missing DataRegister entry (the ConnectionStrings indexer then yields null), a
        /// failed Open, or a SQL error raised by the procedure. The row count from ExecuteNonQuery
        /// is not read, so a procedure that inserts nothing still counts as success.
        /// </summary>
        public bool Set_Register(RegisterEntities oRegister)
        {
            bool res = true;
            // Both using blocks sit inside the try, so the command and the connection are disposed
            // before the catch runs, even when Open or the execute throws.
            try
            {
                using (SqlConnection connect = new SqlConnection(ConfigurationManager.ConnectionStrings["DataRegister"].ConnectionString))
                {
                    // The command text is only the procedure name. CommandType.StoredProcedure on
                    // the next line is what makes it run as a procedure call with these named
                    // parameters.
                    using (SqlCommand cmd = new SqlCommand("stp_insert_Register", connect))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        // AddWithValue infers each SQL type from the .NET value: bool becomes bit,
                        // string becomes nvarchar and DateTime becomes datetime. Stored procedure
                        // parameters bind by name, so each name here must match the procedure's
                        // declaration exactly, spelling included, while the order of these 29
                        // lines does not matter.
                        cmd.Parameters.AddWithValue("@bitAttending", oRegister.bitAttending);
                        // If a string property has been set to null after construction, its
                        // parameter goes out with no value and SQL Server rejects it as not
                        // supplied. The constructor's empty strings prevent that for any property
                        // left untouched.
                        cmd.Parameters.AddWithValue("@vchType", oRegister.vchType);
                        cmd.Parameters.AddWithValue("@vchFisrtName", oRegister.vchFisrtName);
                        cmd.Parameters.AddWithValue("@vchFamilyName", oRegister.vchFamilyName);
                        cmd.Parameters.AddWithValue("@vchParticipantType", oRegister.vchParticipantType);
                        cmd.Parameters.AddWithValue("@vchUnit", oRegister.vchUnit);
                        cmd.Parameters.AddWithValue("@vchAssociateCost", oRegister.vchAssociateCost);
                        cmd.Parameters.AddWithValue("@vchSiteCode", oRegister.vchSiteCode);
                        cmd.Parameters.AddWithValue("@vchTel", oRegister.vchTel);
                        cmd.Parameters.AddWithValue("@vchMobile", oRegister.vchMobile);
                        cmd.Parameters.AddWithValue("@vchCompanyMail", oRegister.vchCompanyMail);
                        cmd.Parameters.AddWithValue("@vchSpecialDietary", oRegister.vchSpecialDietary);
                        cmd.Parameters.AddWithValue("@bitDinner2Sep", oRegister.bitDinner2Sep);
                        cmd.Parameters.AddWithValue("@vchAirline", oRegister.vchAirline);
                        cmd.Parameters.AddWithValue("@vchFligthNoArrival", oRegister.vchFligthNoArrival);
                        cmd.Parameters.AddWithValue("@vchOriginArrival", oRegister.vchOriginArrival);
                        // The @ before oRegister is C# verbatim-identifier syntax and reads the
                        // same property as the other lines. The date goes through as is, including
                        // the constructor default when no date was given.
                        cmd.Parameters.AddWithValue("@datDateArrival", @oRegister.datDateArrival);
                        cmd.Parameters.AddWithValue("@vchTimeArrival", oRegister.vchTimeArrival);
                        cmd.Parameters.AddWithValue("@vchDestinationArrival", oRegister.vchDestinationArrival);
                        cmd.Parameters.AddWithValue("@datDateDepature", @oRegister.datDateDepature);
                        cmd.Parameters.AddWithValue("@vchAirlineDepature", oRegister.vchAirlineDepature);
                        cmd.Parameters.AddWithValue("@vchOriginDepature", oRegister.vchOriginDepature);
                        cmd.Parameters.AddWithValue("@vchTimeDepature", oRegister.vchTimeDepature);
                        cmd.Parameters.AddWithValue("@vchFilgthNoDepature", oRegister.vchFilgthNoDepature);
                        cmd.Parameters.AddWithValue("@vchDestinationDepature", oRegister.vchDestinationDepature);
                        cmd.Parameters.AddWithValue("@vchRoomPreference", oRegister.vchRoomPreference);
                        cmd.Parameters.AddWithValue("@datCheckInDate", @oRegister.datCheckInDate);
                        cmd.Parameters.AddWithValue("@datCheckOutDate", @oRegister.datCheckOutDate);
                        // The value is sent as the caller left it. The Index page never assigns
                        // datFalta, so a save from there sends the constructor default.
                        cmd.Parameters.AddWithValue("@datFalta", @oRegister.datFalta);

                        // The connection opens only after every parameter is in place, so it stays
                        // open just for the single execute.
                        connect.Open();
                        cmd.ExecuteNonQuery();
                        res = true;
                    }
                }
            }
            catch (Exception)
            {
                // The exception is discarded, so a configuration error and a database error look
                // the same to the caller: both come back as false.
                res = false;
            }
            return res;
        }
    }
    /// <summary>
    /// Holds one registration on its way from the Index page to Set_Register. Its properties do no
    /// validation and accept any value, null included.
    /// </summary>
    public class RegisterEntities
    {
        /// <summary>
        /// Sets the two flags to false, every string to empty and all five DateTime fields to one
        /// fixed early date parsed from a string. That string has 01 in both the day and the month
        /// positions, so Convert.ToDateTime gives the same result under day-first and month-first
        /// cultures.
        /// </summary>
        public RegisterEntities()
        {
            #region "Inicializando Register"
            this.bitAttending = false;
            this.vchType = string.Empty;
            this.vchFisrtName = string.Empty;
            this.vchFamilyName = string.Empty;
            this.vchParticipantType = string.Empty;
            this.vchUnit = string.Empty;
            this.vchAssociateCost = string.Empty;
            this.vchSiteCode = string.Empty;
            this.vchTel = string.Empty;
            this.vchMobile = string.Empty;
            this.vchCompanyMail = string.Empty;
            this.vchSpecialDietary = string.Empty;
            this.bitDinner2Sep = false;
            this.vchAirline = string.Empty;
            this.vchFligthNoArrival = string.Empty;
            this.vchOriginArrival = string.Empty;
            // Index uses this same date for any date box left empty, so both paths send one shared
            // value meaning no date was entered.
            this.datDateArrival = Convert.ToDateTime("01/01/1900");
            this.vchTimeArrival = string.Empty;
            this.vchDestinationArrival = string.Empty;
            this.datDateDepature = Convert.ToDateTime("01/01/1900");
            this.vchAirlineDepature = string.Empty;
            this.vchOriginDepature = string.Empty;
            this.vchTimeDepature = string.Empty;
            this.vchFilgthNoDepature = string.Empty;
            this.vchDestinationDepature = string.Empty;
            this.vchRoomPreference = string.Empty;
            this.datCheckInDate = Convert.ToDateTime("01/01/1900");
            this.datCheckOutDate = Convert.ToDateTime("01/01/1900"); ;
            this.datFalta = Convert.ToDateTime("01/01/1900"); ;
            #endregion
        }
        #region "Get_Set_Register"
        /// <summary>
        /// Each property below only wraps a private field, so a read always returns exactly what
        /// was last set, or the constructor default.
        /// </summary>
        private bool _bitAttending;
        /// <summary>
        ///  Asistencia
        /// </summary>
        public bool bitAttending
        {
            set { _bitAttending = value; }
            get { return _bitAttending; }
        }

        private string _vchType;
        /// <summary>
        ///  Tipo empresa
        /// </summary>
        public string vchType
        {
            set { _vchType = value; }
            get { return _vchType; }
        }

        private string _vchFisrtName;
        /// <summary>
        ///  Nombre
        /// </summary>
        public string vchFisrtName
        {
            set { _vchFisrtName = value; }
            get { return _vchFisrtName; }
        }

        private string _vchFamilyName;
        /// <summary>
        ///  Apellido
        /// </summary>
        public string vchFamilyName
        {
            set { _vchFamilyName = value; }
            get { return _vchFamilyName; }
        }

        private string _vchParticipantType;
        /// <summary>
        ///  Tipo Participante
        /// </summary>
        public string vchParticipantType
        {
            set { _vchParticipantType = value; }
            get { return _vchParticipantType; }
        }

        private string _vchUnit;
        /// <summary>
        ///  Segmento
        /// </summary>
        public string vchUnit
        {
            set { _vchUnit = value; }
            get { return _vchUnit; }
        }

        private string _vchAssociateCost;
        /// <summary>
        ///  Registro Colaborador (asociado), Costo de Presentación
        /// </summary>
        public string vchAssociateCost
        {
            set { _vchAssociateCost = value; }
            get { return _vchAssociateCost; }
        }

        private string _vchSiteCode;
        /// <summary>
        /// Ubicación Actual
        /// </summary>
        public string vchSiteCode
        {
            set { _vchSiteCode = value; }
            get { return _vchSiteCode; }
        }

        private string _vchTel;
        /// <summary>
        /// Tel.Oficina
        /// </summary>
        public string vchTel
        {
            set { _vchTel = value; }
            get { return _vchTel; }
        }

        /// <summary>
        /// String and string name the same System.String type, so this field behaves like the other
        /// string fields.
        /// </summary>
        private String _vchMobile;
        /// <summary>
        /// Tel.Celular
        /// </summary>
        public string vchMobile
        {
            set { _vchMobile = value; }
            get { return _vchMobile; }
        }

        private string _vchCompanyMail;
        /// <summary>
        /// Email Corporativo
        /// </summary>
        public string vchCompanyMail
        {
            set { _vchCompanyMail = value; }
            get { return _vchCompanyMail; }
        }

        private string _vchSpecialDietary;
        /// <summary>
        /// Requerimiento Especiales
        /// </summary>
        public string vchSpecialDietary
        {
            set{_vchSpecialDietary = value;}
            get{ return _vchSpecialDietary;}
        }

        private bool _bitDinner2Sep;
        /// <summary>
        /// Asistencia a Cena del 2 Sep
        /// </summary>
        public bool bitDinner2Sep
        {
            set { _bitDinner2Sep = value; }
            get { return _bitDinner2Sep; }
        }

        private string _vchAirline;
        /// <summary>
        /// Aerolinea - Llegada
        /// </summary>
        public string vchAirline
        {
            set { _vchAirline = value; }
            get { return _vchAirline; }
        }

        private string _vchFligthNoArrival;
        /// <summary>
        /// Numero de vuelo - Llegada
        /// </summary>
        public string vchFligthNoArrival
        {
            set { _vchFligthNoArrival = value; }
            get { return _vchFligthNoArrival; }
        }

        private string _vchOriginArrival;
        /// <summary>
        /// Origen - Llegada
        /// </summary>
        public string vchOriginArrival
        {
            set { _vchOriginArrival = value; }
            get { return _vchOriginArrival; }
        }

        /// <summary>
        /// Index parses only the arrival date box into this field and keeps the time of day
        /// separately as text in vchTimeArrival. The time part here is therefore midnight unless
        /// the parsed text itself carried a time.
        /// </summary>
        private DateTime _datDateArrival;
        /// <summary>
        /// Fecha - Llegada
        /// </summary>
        public DateTime datDateArrival
        {
            set{ _datDateArrival = value;}
            get{return _datDateArrival;}
        }

        /// <summary>
        /// Stored as text rather than a time type, so whatever the time box holds is saved without
        /// parsing.
        /// </summary>
        private string _vchTimeArrival;
        /// <summary>
        /// Hora - Llegada
        /// </summary>
        public string vchTimeArrival
        {
            set { _vchTimeArrival = value; }
            get { return _vchTimeArrival; }
        }

        private string _vchDestinationArrival;
        /// <summary>
        /// Destino - llegada
        /// </summary>
        public string vchDestinationArrival
        {
            set{_vchDestinationArrival = value;}
            get{return _vchDestinationArrival;}
        }

        private DateTime _datDateDepature;
        /// <summary>
        /// Fecha - Salida
        /// </summary>
        public DateTime datDateDepature
        {
            set { _datDateDepature = value; }
            get { return _datDateDepature; }
        }

        private string _vchAirlineDepature;
        /// <summary>
        /// Aerolinea - Salida
        /// </summary>
        public string vchAirlineDepature
        {
            set { _vchAirlineDepature = value; }
            get { return _vchAirlineDepature; }
        }

        private string _vchOriginDepature;
        /// <summary>
        /// Origen - Salida
        /// </summary>
        public string vchOriginDepature
        {
            set { _vchOriginDepature = value; }
            get { return _vchOriginDepature; }
        }

        private string _vchTimeDepature;
        /// <summary>
        /// Hora - Salida
        /// </summary>
        public string vchTimeDepature
        {
            set { _vchTimeDepature = value; }
            get { return _vchTimeDepature; }
        }

        private string _vchFilgthNoDepature;
        /// <summary>
        /// Numero de vuelo-salida
        /// </summary>
        public string vchFilgthNoDepature
        {
            set { _vchFilgthNoDepature = value; }
            get { return _vchFilgthNoDepature; }
        }

        private string _vchDestinationDepature;
        /// <summary>
        /// Destino - Salida
        /// </summary>
        public string vchDestinationDepature
        {
            set { _vchDestinationDepature = value; }
            get { return _vchDestinationDepature; }
        }

        private string _vchRoomPreference;
        /// <summary>
        /// Preferencia de Habitación
        /// </summary>
        public string vchRoomPreference
        {
            set { _vchRoomPreference = value; }
            get { return _vchRoomPreference; }
        }

        /// <summary>
        /// Nothing compares check-in with check-out, or arrival with departure, so dates in any
        /// order are accepted and saved.
        /// </summary>
        private DateTime _datCheckInDate;
        /// <summary>
        /// Fecha de Check in
        /// </summary>
        public DateTime datCheckInDate
        {
            set { _datCheckInDate = value; }
            get { return _datCheckInDate; }
        }

        private DateTime _datCheckOutDate;
        /// <summary>
        /// Fecha de Check Out
        /// </summary>
        public DateTime datCheckOutDate
        {
            set { _datCheckOutDate = value; }
            get { return _datCheckOutDate; }
        }

        private DateTime _datFalta;
        /// <summary>
        /// Fecha de Creación de Registro
        /// </summary>
        public DateTime datFalta
        {
            set { _datFalta = value; }
            get { return _datFalta; }
        }
        #endregion

    }
}
