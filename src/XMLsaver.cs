/*
 * Writes objects and DataTables to XML files, and reads an object back, using XmlSerializer and
 * DataTable.WriteXml. The object save methods take the root type either from the object's runtime
 * type or from a type the caller passes in. The restore method needs obj to already hold an
 * instance of the target type, because that instance's type builds the serializer.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Devices;
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RadioManager
{
	public class XMLsaver
	{
	public XMLsaver()
	{
	}

	/// <summary>
	/// Serializes obj with a serializer built from its runtime type. Serialization failures are
	/// rethrown after closing the writer, so the caller learns that the file is not whole; a
	/// failure opening fname is not caught.
	/// </summary>
	public void SaveObjectToXML(string fname, ref object obj)
	{
	StreamWriter streamWriter = new StreamWriter(fname);
	XmlSerializer xmlSerializer = new XmlSerializer(obj.GetType());
	try {
	xmlSerializer.Serialize(streamWriter, RuntimeHelpers.GetObjectValue(obj));
	streamWriter.Close();
	} catch (Exception ex) {
	ProjectData.SetProjectError(ex);
	Exception ex2 = ex;
	streamWriter.Close();
	ProjectData.ClearProjectError();
	throw;
	}
	}

	/// <summary>
	/// Same as SaveObjectToXML, except that the caller's t, not obj's runtime type, sets the root
	/// type written.
	/// </summary>
	public void SaveToXML(string fname, ref object obj, ref Type t)
	{
	StreamWriter streamWriter = new StreamWriter(fname);
	XmlSerializer xmlSerializer = new XmlSerializer(t);
	try {
	xmlSerializer.Serialize(streamWriter, RuntimeHelpers.GetObjectValue(obj));
	streamWriter.Close();
	} catch (Exception ex) {
	ProjectData.SetProjectError(ex);
	Exception ex2 = ex;
	streamWriter.Close();
	ProjectData.ClearProjectError();
	throw;
	}
	}

	/// <summary>
	/// Replaces obj with the deserialized object. A null or blank fname leaves obj unchanged, and
	/// so does any read or parse failure, because the assignment happens only after Deserialize
	/// returns and the exception is swallowed.
	/// </summary>
	public void RestoreXMLobject(string fname, ref object obj)
	{
	try {
	if (fname != null && fname.Trim().Length != 0) {
	XmlSerializer xmlSerializer = new XmlSerializer(obj.GetType());
	StreamReader streamReader = new StreamReader(fname);
	obj = RuntimeHelpers.GetObjectValue(xmlSerializer.Deserialize(streamReader));
	streamReader.Close();
	}
	} catch (Exception ex) {
	ProjectData.SetProjectError(ex);
	ProjectData.ClearProjectError();
	}
	}

	public void StoreTabletoXMLFile(ref DataTable dt, string fname)
	{
	// File.CreateText creates or overwrites fname. The finally block disposes the writer even when
	// WriteXml throws, and that exception still reaches the caller.
	StreamWriter streamWriter = File.CreateText(fname);
	try {
	dt.WriteXml(streamWriter);
	streamWriter.Close();
	} finally {
	if (streamWriter != null)
	((IDisposable)streamWriter).Dispose();
	}
	}
	}
}
