using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// This class include the information about the client's connection for the PDB server.
    /// </summary>
    [Serializable]
    public class ClientLogin : ISerializable
    {
        /// <summary>
        /// An instance variable takes the void value.
        /// </summary>
        public ClientLogin()
        {
        }

        /// <summary>
        /// Leaves loginTime at the DateTime default, uniqueGuiId at 0, userId at -1 and the login
        /// type at NORMAL_GUI until they are set separately.
        /// </summary>
        public ClientLogin(String username,String password)
        {
            // Both strings are stored as given, and null is accepted.
            this.username = username;
            this.password = password;
        }

        #region members
        /// <summary>
        /// User's name 
        /// </summary>
        private String username;
        /// <summary>
        /// User's password
        /// </summary>
        private String password;
        /// <summary>
        /// Time when user logini successfull
        /// </summary>
        private DateTime loginTime;
        /// <summary>
        /// Guid of Gui
        /// </summary>
        private int uniqueGuiId;
        /// <summary>
        /// ID of the user
        /// </summary>
        private int userId = -1;
        /// <summary>
        ///  tpye of logged in user
        /// </summary>
        private LOGIN_TYPE login_type = LOGIN_TYPE.NORMAL_GUI;
        #endregion

        /// <summary>
        /// User's name property
        /// </summary>
        public String Username
        {
            get
            {
                return username;
            }
            set
            {
                username = value;
            }
        }
        /// <summary>
        /// User's password property
        /// </summary>
        public String Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }
        /// <summary>
        /// ID of the user who logged to PDB
        /// </summary>
        public int UserId
        {
            // Reads -1 until a value is assigned, so -1 means no user id has been set.
            get
            {
                return userId;
            }
            set
            {
                userId = value;
            }
        }
        /// <summary>
        /// Type of the user
        /// </summary>
        public LOGIN_TYPE Login_type
        {
            // Reads NORMAL_GUI unless it is assigned.
            get
            {
                return login_type;
            }
            set
            {
                login_type = value;
            }
        }
        /// <summary>
        /// When the login is successful, the time valus will be recorded by his property.
        /// Will be corresponding with that client in the pre-defined user list in PDB server.
        /// </summary>
        public DateTime LoginTime
        {
            // Reads DateTime.MinValue until a successful login assigns a time.
            get
            {
                return loginTime;
            }
            set
            {
                loginTime = value;
            }
        }

        /// <summary>
        /// Guid of Gui
        /// </summary>
        public int UniqueGuiId
        {
            // Reads 0 until it is assigned.
            get
            {
                return uniqueGuiId;
            }
            set
            {
                uniqueGuiId = value;
            }
        }
        #region ISerializable Members

        /// <summary>
        /// Constructor to deserialize an instance of this class after serialization
        /// </summary>
        /// <param name="info">The serialization info section of the object serialized</param>
        /// <param name="context">The stream where this instance was serialized</param>
        public ClientLogin(SerializationInfo info, StreamingContext context)
        {
            //Deserialize the object
            SerializationHelper.deserializeObject(info, this);
        }

        /// <summary>
        /// Method to Serialize an instance of this object
        /// </summary>
        /// <param name="info">The serialization info section of the object to be serialized</param>
        /// <param name="context">Thre stream where the instance should be serialized</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            //Serialize the object
            SerializationHelper.serializeObject(info, this);
        }

        #endregion

    }
}
