using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine.UI;

/// <summary>
/// Root of the catalogue file; each Table element under Tables becomes one produitDevis.
/// </summary>
[XmlRoot("WINDEV_TABLE")]

public class containerProduitsDevis
{
	[XmlArray("Tables")]
	[XmlArrayItem("Table")]
	public List<produitDevis> Produits = new List<produitDevis>(); //Création d'une liste du type produitDevis

	/// <summary>
	/// As a public field this list is also written by Save and read back by Load.
	/// </summary>
	public List<int> correspondanceProduit = new List<int>(); //Liste des éléments correspondant à particularités sur les produits

	static XmlReaderSettings parametresLecture() //Lecture XML sans DTD ni entités externes
	{
		return new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
	}

	public void Save(string path) //Sauvegarde du fichier XML à l'emplacement donné en paramètre
	{

		var serializer = new XmlSerializer(typeof(containerProduitsDevis));
		// FileMode.Create overwrites any existing file at path.
		using (var stream = new FileStream(path, FileMode.Create))
		{
			serializer.Serialize(stream, this);
		}
	}

	/// <summary>
	/// When bResources is true, path is a Resources name without extension rather than a file path.
	/// </summary>
	public static containerProduitsDevis Load(string path, bool bResources) //Chargement d'un fichier XML à l'emplacement donné en paramètre
	{
		var serializer = new XmlSerializer(typeof(containerProduitsDevis));
		containerProduitsDevis cpd;
		if (!bResources)
		{
			using (var stream = new FileStream(path, FileMode.Open)) //Mode réel (hors éditeur)
			{
				cpd = serializer.Deserialize(XmlReader.Create(stream, parametresLecture())) as containerProduitsDevis;
				stream.Close();
			}
		}
        else //Mode WEBGL
        {
            TextAsset text = Resources.Load(path) as TextAsset;
            Debug.Log(text.text);
            using (var stream = new StringReader(text.text))
            {
                cpd = serializer.Deserialize(XmlReader.Create(stream, parametresLecture())) as containerProduitsDevis;
                stream.Close();
            }

        }

        Debug.Log(cpd.Produits.Count);
        return cpd;

	}

    /// <summary>
    /// Uses the same reader settings as Load, for catalogue XML already held as text.
    /// </summary>
    public static containerProduitsDevis LoadFromText(string text) //Chargement d'un fichier XML grâce à une chaîne de caractère (un string)
    {
        var serializer = new XmlSerializer(typeof(containerProduitsDevis));
        return serializer.Deserialize(XmlReader.Create(new StringReader(text), parametresLecture())) as containerProduitsDevis;
    }

    public static void relationIdObjet()
    {

    }
}
