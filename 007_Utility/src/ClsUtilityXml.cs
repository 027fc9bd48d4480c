/*
 * Supplies XmlSerializer instances, caching those built with a root-element override in a static
 * dictionary guarded by a lock. It also reads an XML file into an object of a given type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

namespace Utility
{
    public static class ClsUtilityXml
    {
        // Lista che si mantiene in memoria degli XmlSerializer
        private static readonly Dictionary<string, XmlSerializer> _serializersCache = new Dictionary<string, XmlSerializer>();

        public static XmlSerializer XmlSerializerCached_FattElettr(Type tipo)
        {
            return XmlSerializerCached(tipo, "FatturaElettronica", "http://www.fatturapa.gov.it/sdi/fatturapa/v1.1");
        }

        /// <summary>
        /// The key joins type name, root tag and namespace: type Ns.Doc, root Doc and namespace
        /// urn:x give "Ns.Doc:Doc:urn:x". The framework does not reuse serializers built with a
        /// root override, so each uncached call would generate serializer code again.
        /// </summary>
        public static XmlSerializer XmlSerializerCached(Type tipo, string rootTag, string namespaceXml)
        {
            XmlRootAttribute rootAttrib = new XmlRootAttribute(rootTag);
            rootAttrib.Namespace = namespaceXml;

            string _key = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "{0}:{1}:{2}", tipo, rootAttrib.ElementName, rootAttrib.Namespace);
            // Check, add and read share one lock, so two threads cannot both add the same key,
            // which would throw.
            lock (_serializersCache)
            {
                if (!_serializersCache.ContainsKey(_key))
                {
                    _serializersCache.Add(_key,
                        new XmlSerializer(tipo, rootAttrib));
                }
                return _serializersCache[_key];
            }
        }

        #region Deserializziazione File Firmato
        public static object DeSerializeFromFile(string pathFile, System.Type tipo)
        {
            object obj = null;

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external entities or DTDs are not fetched while loading.
            xmlDoc.XmlResolver = null;
            string sText = File.ReadAllText(pathFile, System.Text.Encoding.UTF8);

            // Must be set before LoadXml, because whitespace is kept or dropped as the text is
            // parsed.
            xmlDoc.PreserveWhitespace = true;
            xmlDoc.LoadXml(sText);

            XmlNodeReader xmlNodeReader = new XmlNodeReader(xmlDoc.DocumentElement);

            XmlSerializer xmlSerializer = new XmlSerializer(tipo);
            obj = xmlSerializer.Deserialize(xmlNodeReader);

            return obj;

        }
        # endregion
    }
}
