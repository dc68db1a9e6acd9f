/*
 * Holds CRM and Zoho data as plain string records (products, contacts, combined
 * contact-and-purchase details, style rows) plus response wrappers that pair a Response_Code and
 * Response_Message with either one record or a list of records. Every property is a get/set
 * pass-through to a private field, so no value is parsed, trimmed or checked on the way in or out.
 * There are no constructors or initializers, so every field, including each wrapper's list or
 * nested record, starts as null until a caller assigns it. Only ZohoContact and StyleData carry
 * [DataContract]; the other classes mark their properties with [DataMember] but have no contract
 * attribute on the class.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorleLin.OBLAVEL
{
    /// <summary>
    /// A four-string product summary; an instance made with new CrmProduct() returns null from all
    /// four properties until their setters run.
    /// </summary>
    public class CrmProduct
    {
        /// <summary>
        /// Filled only through POwner; nothing here ties the text to an owner record or checks its
        /// format.
        /// </summary>
        string p_owner;
        string pname;
        string p_code;
        /// <summary>
        /// Pimage is carried as plain text; the class never loads, checks or resizes an image, it
        /// only returns the string it was given.
        /// </summary>
        string pimage;
        /// <summary>
        /// CrmProduct has no [DataContract], so unlike in ZohoContact and StyleData this mark is
        /// not paired with a class-level contract attribute.
        /// </summary>
        [DataMember]
        public string POwner
        {
            get
            {
                return p_owner;
            }
            set
            {
                p_owner = value;
            }
        }

        [DataMember]
        public string Pname
        {
            get
            {
                return pname;
            }
            set
            {
                pname = value;
            }
        }

        [DataMember]
        public string PCode
        {
            get
            {
                return p_code;
            }
            set
            {
                p_code = value;
            }
        }

        [DataMember]
        public string Pimage
        {
            get
            {
                return pimage;
            }
            set
            {
                pimage = value;
            }
        }
    }
    /// <summary>
    /// A status pair plus a product list. The list field is never created here, so a caller must
    /// assign CrmProducts before adding to it, and a reader can meet both null (never assigned) and
    /// an empty list (assigned with no items).
    /// </summary>
    public class CrmProductResponce
    {
        /// <summary>
        /// The code is text rather than a number or enum, so any check against it compares strings;
        /// for example "0" and "00" are different values.
        /// </summary>
        string response_code;
        string response_message;
        List<CrmProduct> crmproducts;
        [DataMember]
        public string Response_Code
        {
            get
            {
                return response_code;
            }
            set
            {
                response_code = value;
            }
        }
        [DataMember]
        public string Response_Message
        {
            get
            {
                return response_message;
            }
            set
            {
                response_message = value;
            }
        }

        /// <summary>
        /// The getter returns the stored list reference itself, not a copy, so items added to the
        /// returned list are seen by every later read through this wrapper.
        /// </summary>
        [DataMember]
        public List<CrmProduct> CrmProducts { get => crmproducts; set => crmproducts = value; }
    }



    /// <summary>
    /// [DataContract] makes DataContractSerializer include only members marked [DataMember]; all 23
    /// properties below carry that mark, so each one is written and read under its own property
    /// name.
    /// </summary>
    [DataContract]
    public class ZohoContact
    {
        string contactId;
        string contactOwner;
        string contactOwnerId;
        string firstName;
        string lastName;
        string eMAIL;
        /// <summary>
        /// Created and modified times are raw strings with no format or time zone enforced;
        /// comparing two contacts by these fields compares text, not moments in time.
        /// </summary>
        string createdTime;
        string modifiedTime;
        string description;
        string saluatation;
        /// <summary>
        /// Backs LastActivitytime; the field's spelling never leaves the class because the
        /// serialized name comes from the property.
        /// </summary>
        string lastActiivitytime;
        string country;
        string city;
        string address;
        string mobile1;
        string landline;
        /// <summary>
        /// Ring size is text, so "7" and "7.0" are stored and compared as different values.
        /// </summary>
        string ringsize;
        /// <summary>
        /// Both dates stay unparsed strings; an invalid or empty date is accepted as is.
        /// </summary>
        string anniversarydate;
        string birthdate;
        /// <summary>
        /// Slno and erpslno are independent strings; setting one never updates or checks the other.
        /// </summary>
        string slno;
        string erpslno;
        string leadsource;
        string poBox;

        /// <summary>
        /// Because no Name is given on any [DataMember] here, renaming a property changes the
        /// member name used on the wire, so existing serialized data would no longer map to it.
        /// </summary>
        [DataMember]
        public string ContactId
        {
            get
            {
                return contactId;
            }
            set
            {
                contactId = value;
            }
        }
        [DataMember]
        public string ContactOwner
        {
            get
            {
                return contactOwner;
            }
            set
            {
                contactOwner = value;
            }
        }
        [DataMember]
        public string ContactOwnerId
        {
            get
            {
                return contactOwnerId;
            }
            set
            {
                contactOwnerId = value;
            }
        }
        [DataMember]
        public string FirstName
        {
            get
            {
                return firstName;
            }
            set
            {
                firstName = value;
            }
        }
        [DataMember]
        public string LastName
        {
            get
            {
                return lastName;
            }
            set
            {
                lastName = value;
            }
        }
        [DataMember]
        public string EMAIL
        {
            get
            {
                return eMAIL;
            }
            set
            {
                eMAIL = value;
            }
        }
        [DataMember]
        public string CreatedTime
        {
            get
            {
                return createdTime;
            }
            set
            {
                createdTime = value;
            }
        }
        [DataMember]
        public string ModifiedTime
        {
            get
            {
                return modifiedTime;
            }
            set
            {
                modifiedTime = value;
            }
        }
        [DataMember]
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }
        /// <summary>
        /// The property name, spelled as it stands, is the serialized member name; correcting its
        /// spelling would change the data contract.
        /// </summary>
        [DataMember]
        public string Saluatation
        {
            get
            {
                return saluatation;
            }
            set
            {
                saluatation = value;
            }
        }
        [DataMember]
        public string LastActivitytime
        {
            get
            {
                return lastActiivitytime;
            }
            set
            {
                lastActiivitytime = value;
            }
        }
        [DataMember]
        public string Country
        {
            get
            {
                return country;
            }
            set
            {
                country = value;
            }
        }
        [DataMember]
        public string City
        {
            get
            {
                return city;
            }
            set
            {
                city = value;
            }
        }
        [DataMember]
        public string Address
        {
            get
            {
                return address;
            }
            set
            {
                address = value;
            }
        }
        [DataMember]
        public string Mobile1
        {
            get
            {
                return mobile1;
            }
            set
            {
                mobile1 = value;
            }
        }
        [DataMember]
        public string Landline
        {
            get
            {
                return landline;
            }
            set
            {
                landline = value;
            }
        }
        [DataMember]
        public string Ringsize
        {
            get
            {
                return ringsize;
            }
            set
            {
                ringsize = value;
            }
        }
        [DataMember]
        public string Anniversarydate
        {
            get
            {
                return anniversarydate;
            }
            set
            {
                anniversarydate = value;
            }
        }
        [DataMember]
        public string Birthdate
        {
            get
            {
                return birthdate;
            }
            set
            {
                birthdate = value;
            }
        }
        [DataMember]
        public string Slno
        {
            get
            {
                return slno;
            }
            set
            {
                slno = value;
            }
        }
        [DataMember]
        public string ERPSlno
        {
            get
            {
                return erpslno;
            }
            set
            {
                erpslno = value;
            }
        }
        [DataMember]
        public string Leadsource
        {
            get
            {
                return leadsource;
            }
            set
            {
                leadsource = value;
            }
        }
        /// <summary>
        /// The single-line accessors behave exactly like the expanded ones above.
        /// </summary>
        [DataMember]
        public string PoBox
        {
            get { return poBox; }
            set { poBox = value; }
        }
    }
    /// <summary>
    /// Wraps one ZohoContact rather than a list; Contact stays null until assigned, so a reply that
    /// sets only the code and message leaves it null.
    /// </summary>
    public class ZohoContactResponce
    {
        string response_code;
        string response_message;
        ZohoContact contact;
        [DataMember]
        public string Response_Code
        {
            get
            {
                return response_code;
            }
            set
            {
                response_code = value;
            }
        }
        [DataMember]
        public string Response_Message
        {
            get
            {
                return response_message;
            }
            set
            {
                response_message = value;
            }
        }

        /// <summary>
        /// Returns the stored ZohoContact reference, so edits made through the returned object
        /// change the contact held by this wrapper.
        /// </summary>
        [DataMember]
        public ZohoContact Contact { get => contact; set => contact = value; }
    }

    /// <summary>
    /// Fifteen string fields hold product attributes, including owner, creator and modifier names
    /// next to their ids; as elsewhere in this file nothing validates or links them.
    /// </summary>
    public class ZohoProduct
    {
        string productId;
        string product_Owner;
        string product_Owner_Id;
        string productName;
        string productCode;
        /// <summary>
        /// Product_Active is text rather than a bool, so deciding which strings mean active is left
        /// to the code that reads it.
        /// </summary>
        string product_Active;
        string sales_Start_Date;
        /// <summary>
        /// Each name and its matching id are kept in separate fields; changing Created_By does not
        /// touch Created_By_Id, and the same holds for the owner and modifier pairs.
        /// </summary>
        string created_By;
        string created_By_Id;
        string modified_By;
        string modified_By_Id;
        string created_Time;
        string modified_Time;
        string description;
        /// <summary>
        /// Backs Image_Word and is carried unchanged as a string.
        /// </summary>
        string image_Word;
        [DataMember]
        public string ProductId
        {
            get
            {
                return productId;
            }
            set
            {
                productId = value;
            }
        }
        [DataMember]
        public string Product_Owner
        {
            get
            {
                return product_Owner;
            }
            set
            {
                product_Owner = value;
            }
        }
        [DataMember]
        public string Product_Owner_Id
        {
            get
            {
                return product_Owner_Id;
            }
            set
            {
                product_Owner_Id = value;
            }
        }
        [DataMember]
        public string ProductName
        {
            get
            {
                return productName;
            }
            set
            {
                productName = value;
            }
        }
        [DataMember]
        public string ProductCode
        {
            get
            {
                return productCode;
            }
            set
            {
                productCode = value;
            }
        }
        [DataMember]
        public string Product_Active
        {
            get
            {
                return product_Active;
            }
            set
            {
                product_Active = value;
            }
        }
        /// <summary>
        /// The sales start date is an unparsed string, so an empty or malformed date passes through
        /// untouched.
        /// </summary>
        [DataMember]
        public string Sales_Start_Date
        {
            get
            {
                return sales_Start_Date;
            }
            set
            {
                sales_Start_Date = value;
            }
        }
        [DataMember]
        public string Created_By
        {
            get
            {
                return created_By;
            }
            set
            {
                created_By = value;
            }
        }
        [DataMember]
        public string Created_By_Id
        {
            get
            {
                return created_By_Id;
            }
            set
            {
                created_By_Id = value;
            }
        }
        [DataMember]
        public string Modified_By
        {
            get
            {
                return modified_By;
            }
            set
            {
                modified_By = value;
            }
        }
        [DataMember]
        public string Modified_By_Id
        {
            get
            {
                return modified_By_Id;
            }
            set
            {
                modified_By_Id = value;
            }
        }
        [DataMember]
        public string Created_Time
        {
            get
            {
                return created_Time;
            }
            set
            {
                created_Time = value;
            }
        }
        [DataMember]
        public string Modified_Time
        {
            get
            {
                return modified_Time;
            }
            set
            {
                modified_Time = value;
            }
        }
        [DataMember]
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }
        [DataMember]
        public string Image_Word
        {
            get
            {
                return image_Word;
            }
            set
            {
                image_Word = value;
            }
        }
    }
    /// <summary>
    /// Same shape as ZohoContactResponce but carrying a single ZohoProduct, which is null until a
    /// caller sets it.
    /// </summary>
    public class ZohoProductResponce
    {
        string response_code;
        string response_message;
        ZohoProduct product;
        [DataMember]
        public string Response_Code
        {
            get
            {
                return response_code;
            }
            set
            {
                response_code = value;
            }
        }
        [DataMember]
        public string Response_Message
        {
            get
            {
                return response_message;
            }
            set
            {
                response_message = value;
            }
        }

        /// <summary>
        /// Returns the stored product reference, so changes to the returned object are seen through
        /// this wrapper.
        /// </summary>
        [DataMember]
        public ZohoProduct Product { get => product; set => product = value; }
    }
    /// <summary>
    /// Combines contact identity and demographics with purchase figures and the details of one
    /// product (invoice number, date, collection, colour, currency, list price, design, image) in a
    /// single flat record of 28 strings.
    /// </summary>
    public class CrmDetails
    {
        string contactid;
        string contactname;
        string firstname;
        /// <summary>
        /// Backs LASTNAME; the field name differs from the property but only the property is
        /// public.
        /// </summary>
        string laststname;
        string email;
        string mobile1;
        string gender;
        /// <summary>
        /// Date of birth and age are stored separately; nothing derives AGE from DOB, so the two
        /// can disagree.
        /// </summary>
        string dob;
        string age;
        string country;
        string city;
        string location;
        /// <summary>
        /// First and last purchase are strings with no date logic here, so nothing checks that the
        /// first comes before the last.
        /// </summary>
        string firstpurchase;
        string lastpurchase;
        string frequency;
        string reason;
        string collections;
        string pieces;
        string erpinvno;
        string purchasedate;
        string thiscollection;
        string thisproduct;
        string thiscolor;
        string thiscurrency;
        /// <summary>
        /// List price, currency and total purchase value are separate strings; no arithmetic is
        /// done here, so TOTALPURCHASEVALUE is whatever the caller set, not a sum of THISLISTPRICE
        /// values.
        /// </summary>
        string thislistprice;
        string totalpurchasevalue;
        string productdesign;
        string productimage;

        [DataMember]
        public string CONTACTID
        {
            get
            {
                return contactid;
            }
            set
            {
                contactid = value;
            }
        }
        [DataMember]
        public string CONTACTNAME
        {
            get
            {
                return contactname;
            }
            set
            {
                contactname = value;
            }
        }
        [DataMember]
        public string FIRSTNAME
        {
            get
            {
                return firstname;
            }
            set
            {
                firstname = value;
            }
        }
        [DataMember]
        public string LASTNAME
        {
            get
            {
                return laststname;
            }
            set
            {
                laststname = value;
            }
        }
        [DataMember]
        public string EMAIL
        {
            get
            {
                return email;
            }
            set
            {
                email = value;
            }
        }
        [DataMember]
        public string MOBILE1
        {
            get
            {
                return mobile1;
            }
            set
            {
                mobile1 = value;
            }
        }
        [DataMember]
        public string GENDER
        {
            get
            {
                return gender;
            }
            set
            {
                gender = value;
            }
        }
        [DataMember]
        public string DOB
        {
            get
            {
                return dob;
            }
            set
            {
                dob = value;
            }
        }
        [DataMember]
        public string AGE
        {
            get
            {
                return age;
            }
            set
            {
                age = value;
            }
        }
        [DataMember]
        public string COUNTRY
        {
            get
            {
                return country;
            }
            set
            {
                country = value;
            }
        }
        [DataMember]
        public string CITY
        {
            get
            {
                return city;
            }
            set
            {
                city = value;
            }
        }
        [DataMember]
        public string LOCATION
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }
        [DataMember]
        public string FIRSTPURCHASE
        {
            get
            {
                return firstpurchase;
            }
            set
            {
                firstpurchase = value;
            }
        }
        [DataMember]
        public string LASTPURCHASE
        {
            get
            {
                return lastpurchase;
            }
            set
            {
                lastpurchase = value;
            }
        }

        /// <summary>
        /// Carries no [DataMember], unlike the surrounding properties; its getter and setter
        /// otherwise work the same way.
        /// </summary>
        public string FREQUENCY
        {
            get
            {
                return frequency;
            }
            set
            {
                frequency = value;
            }
        }
        [DataMember]
        public string REASON
        {
            get
            {
                return reason;
            }
            set
            {
                reason = value;
            }
        }
        [DataMember]
        public string COLLECTIONS
        {
            get
            {
                return collections;
            }
            set
            {
                collections = value;
            }
        }
        [DataMember]
        public string PIECES
        {
            get
            {
                return pieces;
            }
            set
            {
                pieces = value;
            }
        }
        [DataMember]
        public string ERPINVNO
        {
            get
            {
                return erpinvno;
            }
            set
            {
                erpinvno = value;
            }
        }
        [DataMember]
        public string PURCHASEDATE
        {
            get
            {
                return purchasedate;
            }
            set
            {
                purchasedate = value;
            }
        }
        [DataMember]
        public string THISCOLLECTION
        {
            get
            {
                return thiscollection;
            }
            set
            {
                thiscollection = value;
            }
        }
        /// <summary>
        /// Also carries no [DataMember], unlike its neighbours; it still stores and returns its
        /// value like the others.
        /// </summary>
        public string THISPRODUCT
        {
            get
            {
                return thisproduct;
            }
            set
            {
                thisproduct = value;
            }
        }
        [DataMember]
        public string THISCOLOR
        {
            get
            {
                return thiscolor;
            }
            set
            {
                thiscolor = value;
            }
        }
        [DataMember]
        public string THISCURRENCY
        {
            get
            {
                return thiscurrency;
            }
            set
            {
                thiscurrency = value;
            }
        }
        [DataMember]
        public string THISLISTPRICE
        {
            get
            {
                return thislistprice;
            }
            set
            {
                thislistprice = value;
            }
        }
        [DataMember]
        public string TOTALPURCHASEVALUE
        {
            get
            {
                return totalpurchasevalue;
            }
            set
            {
                totalpurchasevalue = value;
            }
        }
        [DataMember]
        public string PRODUCTDESIGN
        {
            get
            {
                return productdesign;
            }
            set
            {
                productdesign = value;
            }
        }
        [DataMember]
        public string PRODUCTIMAGE
        {
            get
            {
                return productimage;
            }
            set
            {
                productimage = value;
            }
        }
    }
    /// <summary>
    /// Wraps a list of CrmDetails with the shared code and message pair; the list is null until
    /// assigned, so callers must create it before adding rows.
    /// </summary>
    public class CrmDetailsResponse
    {
        string response_code;
        string response_message;
        List<CrmDetails> crmdetails;
        [DataMember]
        public string Response_Code
        {
            get
            {
                return response_code;
            }
            set
            {
                response_code = value;
            }
        }
        [DataMember]
        public string Response_Message
        {
            get
            {
                return response_message;
            }
            set
            {
                response_message = value;
            }
        }

        /// <summary>
        /// Hands back the stored list reference, so rows added through it are kept in this wrapper.
        /// </summary>
        [DataMember]
        public List<CrmDetails> CrmDetails { get => crmdetails; set => crmdetails = value; }
    }
    /// <summary>
    /// [DataContract] with [DataMember] on all four properties means each is serialized under its
    /// upper-case property name; renaming a property changes that name.
    /// </summary>
    [DataContract]
    public class StyleData
    {
        /// <summary>
        /// Backs STYLEID; like the other three fields it has no initializer and reads null until
        /// set.
        /// </summary>
        string styleId;
        string productName;
        string productCode;
        string imageView;
        [DataMember]
        public string STYLEID
        {
            get
            {
                return styleId;
            }
            set
            {
                styleId = value;
            }
        }

        [DataMember]
        public string PRODUCTNAME
        {
            get
            {
                return productName;
            }
            set
            {
                productName = value;
            }
        }
        [DataMember]
        public string PRODUCTCODE
        {
            get
            {
                return productCode;
            }
            set
            {
                productCode = value;
            }
        }
        /// <summary>
        /// IMAGEVIEW is a string passed through unchanged; no image data is loaded or checked here.
        /// </summary>
        [DataMember]
        public string IMAGEVIEW
        {
            get
            {
                return imageView;
            }
            set
            {
                imageView = value;
            }
        }

    }
}
