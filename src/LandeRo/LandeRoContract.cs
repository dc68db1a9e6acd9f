/*
 * Defines the data-contract shapes for order intake. An order has an id and a list of products,
 * and each product carries string details such as SKU, karat, size, and media references. The
 * response holds only a code and a message. Every value is a string, so deserialization performs
 * no numeric or format checks. Only members marked DataMember are serialized; the private backing
 * fields are not.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorleLin.LandeRo
{
    public class LandeRoContract
    {

    }

    /// <summary>
    /// One order groups its products under a single id; the save operation writes one row per
    /// product and repeats this id on each.
    /// </summary>
    [DataContract]
    public class order
    {
        /// <summary>
        /// This is a public field rather than a property, and it is still serialized because it
        /// carries DataMember. It stays null if the payload omits it.
        /// </summary>
        [DataMember]
        public List<product> products;

        String _id;

        [DataMember]
        public String id { get { return _id; } set { _id = value; } }
    }

    /// <summary>
    /// Every detail is held as a plain string, including size and weight range, so values pass
    /// through exactly as sent.
    /// </summary>
    [DataContract]
    public class product
    {
        String _id;
        String _product_sku;
        String _karat;
        String _size;
        String _weight_range;
        String _stamping;
        String _reference;
        String _special_instructions;
        String _audio;
        String _image;

        [DataMember]
        public String id { get { return _id; } set { _id = value; } }
        [DataMember]
        public String product_sku { get { return _product_sku; } set { _product_sku = value; } }
        [DataMember]
        public String karat { get { return _karat; } set { _karat = value; } }
        [DataMember]
        public String size { get { return _size; } set { _size = value; } }
        [DataMember]
        public String weight_range { get { return _weight_range; } set { _weight_range = value; } }
        [DataMember]
        public String stamping { get { return _stamping; } set { _stamping = value; } }
        [DataMember]
        public String reference { get { return _reference; } set { _reference = value; } }
        [DataMember]
        public String special_instructions { get { return _special_instructions; } set { _special_instructions = value; } }
        [DataMember]
        public String audio { get { return _audio; } set { _audio = value; } }
        [DataMember]
        public String image { get { return _image; } set { _image = value; } }
    }

    /// <summary>
    /// Holds only a status; none of the saved data is echoed back.
    /// </summary>
    [DataContract]
    public class productResponse
    {
        String _Response_Code;
        String _Response_Message;

        [DataMember]
        public String Response_Code { get { return _Response_Code; } set { _Response_Code = value; } }
        [DataMember]
        public String Response_Message { get { return _Response_Message; } set { _Response_Message = value; } }
    }
}
