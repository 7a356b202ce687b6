/*
 * Collects accepted XML schemas and validates XML documents against them, recording problems in
 * error and warning lists. ValidateFile reads one schema file and adds it to the shared list only
 * if reading produced no errors or warnings. ValidateStream and ValidateText then check a document
 * against every schema collected so far, resetting both lists on each call. OnValidation is the
 * shared handler that sorts messages by severity.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;

internal sealed class SchemaValidator
{
    private List<XmlSchema> schemas;
    private List<string> errors;
    private List<string> warnings;

    /// <summary>
    /// Only the schema list is created here; errors and warnings stay null, so GetErrors and
    /// GetWarnings return null until the first validation call.
    /// </summary>
    public SchemaValidator() => this.SetSchemas(new List<XmlSchema>());

    public List<XmlSchema> GetSchemas() => this.schemas;

    public void SetSchemas(List<XmlSchema> value) => this.schemas = value;

    public List<string> GetErrors() => this.errors;

    public void SetErrors(List<string> value) => this.errors = value;

    public List<string> GetWarnings() => this.warnings;

    public void SetWarnings(List<string> value) => this.warnings = value;

    public bool ValidateFile(string dime_file)
    {
        // A null, empty or missing path throws before the lists are reset, leaving the previous
        // results in place.
        if (!string.IsNullOrEmpty(dime_file) && File.Exists(dime_file))
        {
            this.SetErrors(new List<string>());
            this.SetWarnings(new List<string>());
            XmlSchema xmlSchema;
            XmlReaderSettings readerSettings = new XmlReaderSettings()
            {
                DtdProcessing = DtdProcessing.Ignore,
                XmlResolver = null
            };
            // No XmlException is caught here, so a malformed schema file propagates to the caller
            // instead of landing in the error list.
            using (FileStream fileStream = File.OpenRead(dime_file))
            using (XmlReader schemaReader = XmlReader.Create((Stream)fileStream, readerSettings))
                xmlSchema = XmlSchema.Read(schemaReader, new ValidationEventHandler(this.OnValidation));
            // num is 1 only when both lists are empty; for example a single warning makes it 0, so
            // the schema is dropped and false is returned.
            int num = this.GetErrors().Count == 0 && this.GetWarnings().Count == 0 ? 1 : 0;
            if (num != 0)
                this.GetSchemas().Add(xmlSchema);
            return num != 0;
        }
        throw new FileNotFoundException(StringTable.Get(1114769224));
    }

    public bool ValidateStream(Stream dime_stream)
    {
        this.SetErrors(new List<string>());
        this.SetWarnings(new List<string>());
        XmlReaderSettings settings = new XmlReaderSettings()
        {
            ValidationType = ValidationType.Schema
        };
        settings.ValidationEventHandler += new ValidationEventHandler(this.OnValidation);
        foreach (XmlSchema xmlSchema in this.GetSchemas())
            settings.Schemas.Add(xmlSchema);
        XmlReader xmlReader = XmlReader.Create(dime_stream, settings);
        try
        {
            // Reading every node is what drives validation; each problem reaches OnValidation as
            // the reader passes it.
            do
                ;
            while (xmlReader.Read());
        }
        catch (XmlException ex)
        {
            // A well-formedness error ends the read here, so nodes after it are not validated, and
            // the message is recorded instead of thrown.
            this.GetErrors().Add(ex.Message);
        }
        return this.GetErrors().Count == 0 && this.GetWarnings().Count == 0;
    }

    /// <summary>
    /// Encodes the text as UTF-8 into a MemoryStream; a null string makes GetBytes throw
    /// ArgumentNullException.
    /// </summary>
    public bool ValidateText(string dime_xml) => this.ValidateStream((Stream)new MemoryStream(Encoding.UTF8.GetBytes(dime_xml)));

    private void OnValidation(object sender, ValidationEventArgs args)
    {
        switch (args.Severity)
        {
            case XmlSeverityType.Error:
                this.GetErrors().Add(args.Message);
                break;
            case XmlSeverityType.Warning:
                this.GetWarnings().Add(args.Message);
                break;
            default:
                break;
        }
    }

}
