/*
 * Holds one directory connection (path, user, password and name) and converts it to and from a
 * <connection> XML element. In the XML the password is encrypted, and in memory it is clear text.
 * The XElement constructor and ToXElement mirror each other, while JsonIgnore keeps the password
 * out of JSON output.
 */
using Chime.Utils;
using Newtonsoft.Json;
using System;
using System.Xml.Linq;

namespace Chime.Settings
{
    public class ADConnection
    {
        /// <summary>
        /// Missing attributes become null. The pw value is passed to TryDecrypt even when the
        /// attribute is absent.
        /// </summary>
        public ADConnection(XElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            // Only a <connection> element is accepted.
            if (element.Name != "connection")
                throw new ArgumentException(string.Format("XML element is not <{0}>: {1}", "connection", element.Name), "element");

            this.Path = element.Attribute("path")?.Value;
            this.Username = element.Attribute("user")?.Value;
            this.Password = new SimplerAES().TryDecrypt(element.Attribute("pw")?.Value);
            this.Name = element.Attribute("name")?.Value;
        }

        /// <summary>
        /// Leaves every property null, so ToXElement on such an instance gives an empty
        /// &lt;connection/&gt;.
        /// </summary>
        public ADConnection()
        {
        }

        [JsonConstructor]
        public ADConnection(string path, string username, string password, string name)
        {
            Path = path;
            Username = username;
            Password = password;
            Name = name;
        }

        public string Path { get; set; }
        public string Username { get; set; }
        [JsonIgnore]
        public string Password { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Writes the password back encrypted, mirroring the XElement constructor so a load and
        /// save round-trips. A null property leaves its attribute out, as a missing attribute
        /// loads as null.
        /// </summary>
        public XElement ToXElement()
        {
            return new XElement("connection",
                this.Path == null ? null : new XAttribute("path", this.Path),
                this.Username == null ? null : new XAttribute("user", this.Username),
                this.Password == null ? null : new XAttribute("pw", new SimplerAES().Encrypt(this.Password)),
                this.Name == null ? null : new XAttribute("name", this.Name)
            );
        }

        /// <summary>
        /// The password never appears, because a fixed mask is printed whether it is set or null.
        /// </summary>
        public override string ToString()
        {
            return $"Name={this.Name} Path={this.Path} User={this.Username} PW=*****";
        }
    }
}
