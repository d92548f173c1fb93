/*
 * Carries one product row of the product list XML. XmlSerializer fills each public string field
 * from the same-named child element inside each Table item of containerProduitsDevis.Produits. On
 * Save it writes the fields back out as elements in declaration order. No member holds logic, so
 * instances are plain data carriers shared through Global.listeProduitsDevis.
 */
using System.Xml.Serialization;

/// <summary>
/// XmlSerializer relies on the implicit public parameterless constructor, so adding a constructor
/// with parameters without also keeping a parameterless one would break both Load and LoadFromText.
/// </summary>
public class produitDevis
{ //Liste des éléments composant un produit

    //Dans cette classe, on liste les propriétés de tous les produits

    public string Arktsoc;
    /// <summary>
    /// Each field binds to the element of exactly the same name, case included. Renaming a field
    /// leaves it null after a load, and an element with no matching field is skipped without error.
    /// </summary>
    public string Arktcodart;
    public string Arktcomart;
    public string Arcttypart;
    public string Aritnature;
    public string Aritconart;
    public string Arctlib01;
    public string Arctlib02;
    public string Arctunicde;
    public string Arctunisto;
    public string Arctunifac;
    public string Arctunicon;
    public string Arctconv1a;
    public string Arctconv1b;
    public string Arcnconc01;
    public string Arctconv2a;
    public string Arctconv2b;
    public string Arcnconc02;
    /// <summary>
    /// Every value stays text here, so any numeric or date reading has to be parsed by the caller.
    /// An absent element gives null, while an empty element gives an empty string.
    /// </summary>
    public string Arcnpdsuni;
    public string Arctexpu;
    public string Arctsecart;
    public string Arctenvoif;
    public string Arcnpuinv;
    public string Arcncoinv;
    public string Arctbainv;
    public string Arcnqtinv;
    public string Arcjinv;
    public string Arcsinv;
    public string Arctcodtva;
    public string Arcnqteco;
    public string Arcnreapro;
    public string Arcnpouni;
    /// <summary>
    /// Arcntarif1 to Arcntarif9 are nine separate fields, each bound to its own element, and the
    /// serializer does not gather them into a list.
    /// </summary>
    public string Arcntarif1;
    public string Arcntarif2;
    public string Arcntarif3;
    public string Arcntarif4;
    public string Arcntarif5;
    public string Arcntarif6;
    public string Arcntarif7;
    public string Arcntarif8;
    public string Arcntarif9;
    public string Arctimput;
    public string Arcnpuach1;
    public string Arctnofou1;
    public string Arcjach1;
    public string Arcnpuach2;
    public string Arctnofou2;
    public string Arcjach2;
    public string Arcnpcecon;
    public string Arcncolpce;
    public string Arctsimput;
    public string Arcjdebrep;
    public string Arctartrep;
    public string Arctcartrm;
    public string Arcncomcom;
    public string Arcjdepro;
    public string Arcjfipro;
    public string Arcnpupro;
    public string Arcnrhpro;
    public string Arcncopro;
    public string Arcncodeb;
    public string Arcnpcren;
    public string Arctfatn;
    public string Arcnpmp;
    public string Arcnprsmp;
    public string Arcnprsmc;
    public string Arcnprsst;
    public string Arcnprsmo;
    public string Arcnprsfd;
    public string Arcnprs;
    public string Arcnprrmp;
    public string Arcnprrmc;
    public string Arcnprrst;
    public string Arcnprrmo;
    public string Arcnprrfd;
    public string Arcnprr;
    public string Arcnbasnom;
    public string Arctgdepot;
    public string Arctgtrace;
    public string Arcjcre;
    public string Arcjmod;
    public string Arcjmaj;
    public string Arctcodcat;
    public string Arctcodfam;
    public string Arctcosfam;
    public string Arctcodabc;
    public string Arctcodmpl;
    public string Arctcodpla;
    public string Arctcodep;
    public string Arcnstomax;
    public string Arcnstomin;
    public string Arcnqtecde;
    public string Arcnstophy;
    public string Arcndispo;
    public string Arcjsto;
    public string Arcjmou;
    public string Arcnresfer;
    public string Arcnresall;
    public string Arcnrespre;
    public string Arcnsimul;
    public string Arcncodten;
    public string Arctcodcou;
    public string Arcjarret;
    public string Arcnsecuri;
    /// <summary>
    /// Arctcodma1 to Arctcodma9 follow the same rule: nine independent elements.
    /// </summary>
    public string Arctcodma1;
    public string Arctcodma2;
    public string Arctcodma3;
    public string Arctcodma4;
    public string Arctcodma5;
    public string Arctcodma6;
    public string Arctcodma7;
    public string Arctcodma8;
    public string Arctcodma9;
    public string Arcnpdp;
    public string Arcttranch;
    public string Arcnrebut;
    /// <summary>
    /// Arcttop01 to Arcttop10 are declared here, while Arcttop11 to Arcttop14 come later after
    /// other fields. A saved file therefore writes the two runs apart, following declaration order.
    /// </summary>
    public string Arcttop01;
    public string Arcttop02;
    public string Arcttop03;
    public string Arcttop04;
    public string Arcttop05;
    public string Arcttop06;
    public string Arcttop07;
    public string Arcttop08;
    public string Arcttop09;
    public string Arcttop10;
    public string Arcnrevfam;
    public string Arcnlongue;
    public string Arcnlargeu;
    public string Arcnepaiss;
    public string Arcndensit;
    public string Arcnvoluni;
    public string Arctcodsta;
    public string Arctcodrub;
    public string Arctcodcar;
    public string Arctcodpl1;
    public string Arcjvalpl1;
    public string Arcjmodtec;
    public string Arctindtec;
    public string Arctmodtec;
    public string Arctutimod;
    public string Arcnmincde;
    public string Arcttopnom;
    public string Arctgesqua;
    public string Arcnlibre1;
    public string Arcnlibre2;
    public string Arcttop11;
    public string Arcttop12;
    public string Arcttop13;
    public string Arcttop14;
    public string Arctean13;
    public string Arctgtin;
    public string Arcnecotx;
    public string Arcnbaspar;
    public string Arcnbascor;
    /// <summary>
    /// The Arcnqtuc and Arctembuc fields alternate as pairs numbered 1 to 4, each still read on its
    /// own.
    /// </summary>
    public string Arcnqtuc1;
    public string Arctembuc1;
    public string Arcnqtuc2;
    public string Arctembuc2;
    public string Arcnqtuc3;
    public string Arctembuc3;
    public string Arcnqtuc4;
    public string Arctembuc4;
    public string Arcnqtelot;
    public string Arctformlo;
    public string Arctgsav;
    public string Arctficpla;
    public string Arctforqte;
    public string Arctcodepr;
    public string Arctcoempr;
    public string Arctcodepf;
    public string Arctcoempf;
    public string Arctcodepc;
    public string Arctcoempc;
    public string Arctblocag;
    public string Arctcodfab;
    public string Arctreffab;
    /// <summary>
    /// A field added after this one is written last on Save and stays null when read from files
    /// that lack its element.
    /// </summary>
    public string Arctsoudou;
}
