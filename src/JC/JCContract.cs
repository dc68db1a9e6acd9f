/*
 * Defines the plain data shapes that serializers such as Json.NET map to and from JSON for orders,
 * stock lookups, advances, customer sign-up and point redemption. Totals, quantities, prices and
 * point counts are all held as strings, so any parsing or range check is left to the code that
 * reads these objects. Wrapper classes such as RootObject, redeemRequest and RedeemResponse exist
 * only to reproduce nested JSON objects, so their property names are part of the wire format.
 * Classes marked [DataContract] serialize only the members marked [DataMember], while unmarked
 * classes serialize every public property.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using Newtonsoft.Json.Linq;

namespace NorleLin.JC
{
    /// <summary>
    /// One redemption entry inside redRoot.redeem. The class has no serialization attributes, so
    /// all four public properties are keys, and customer nests a whole JCCustomer object under the
    /// key customer.
    /// </summary>
    public class Redeem
    {
        JCCustomer __customer;
        string __points_redeemed;
        string __transaction_number;
        string __validation_code;

        public JCCustomer customer
        {
            get
            {
                return __customer;
            }
            set
            {
                __customer = value;
            }
        }

        /// <summary>
        /// A string, so a value such as "150" passes through as text and nothing in this class
        /// checks that it is a number or that it is positive.
        /// </summary>
        public string points_redeemed
        {
            get
            {
                return __points_redeemed;
            }
            set
            {
                __points_redeemed = value;
            }
        }

        public string transaction_number
        {
            get
            {
                return __transaction_number;
            }
            set
            {
                __transaction_number = value;
            }
        }

        public string validation_code
        {
            get
            {
                return __validation_code;
            }
            set
            {
                __validation_code = value;
            }
        }
    }


    /// <summary>
    /// Order posted to /order. Each of its items is stored as one row under the order's id.
    /// </summary>
    public class order
    {
        string __order_id;
        /// <summary>
        /// Kept as a string and never computed from items, so nothing here keeps it equal to the
        /// sum of the items' row_total values.
        /// </summary>
        string __grand_total;
        string __customer_firstname;
        string __customer_lastname;
        List<Item> __items;

        public string order_id
        {
            get
            {
                return __order_id;
            }
            set
            {
                __order_id = value;
            }
        }

        public string grand_total
        {
            get
            {
                return __grand_total;
            }
            set
            {
                __grand_total = value;
            }
        }

        public string customer_firstname
        {
            get
            {
                return __customer_firstname;
            }
            set
            {
                __customer_firstname = value;
            }
        }

        public string customer_lastname
        {
            get
            {
                return __customer_lastname;
            }
            set
            {
                __customer_lastname = value;
            }
        }

        /// <summary>
        /// Each Item writes only its [DataMember] properties, so every element carries seven keys
        /// however many properties are set. Under Json.NET defaults a null list is written as null,
        /// not [], and a body without items leaves this property null.
        /// </summary>
        public List<Item> items
        {
            get
            {
                return __items;
            }
            set
            {
                __items = value;
            }
        }
    }

    /// <summary>
    /// Reply to /order and /reserve: "1" on success, "0" with the error text on failure.
    /// </summary>
    public class OrderResponse : Response
    {
        /// <summary>
        /// Response_Code and Response_Message come from Response, so one reply carries three keys:
        /// the two inherited ones and orderId.
        /// </summary>
        string __orderId;

        public string orderId
        {
            get
            {
                return __orderId;
            }
            set
            {
                __orderId = value;
            }
        }
    }

    /// <summary>
    /// Stock row and search filter: GetStyleData looks up DSG_STYLEID, reserve books LOT_DESC for
    /// ToLocation.
    /// </summary>
    public class StockSearchModel
    {
        /// <summary>
        /// The property names are the JSON keys as written, with no attribute to rename them.
        /// Json.NET matches keys without regard to case when it reads, but it writes them in this
        /// exact casing.
        /// </summary>
        string __DSG_STYLEID;
        string __LOT_DESC;
        string __remarks;
        string __ToLocation;

        public string DSG_STYLEID
        {
            get
            {
                return __DSG_STYLEID;
            }
            set
            {
                __DSG_STYLEID = value;
            }
        }

        public string LOT_DESC
        {
            get
            {
                return __LOT_DESC;
            }
            set
            {
                __LOT_DESC = value;
            }
        }

        public string remarks
        {
            get
            {
                return __remarks;
            }
            set
            {
                __remarks = value;
            }
        }

        public string ToLocation
        {
            get
            {
                return __ToLocation;
            }
            set
            {
                __ToLocation = value;
            }
        }
    }

    /// <summary>
    /// One style id suggested by /GetStyle.
    /// </summary>
    public class styleData
    {
        string __label;

        /// <summary>
        /// Each suggestion is written as {"label":"..."}, and a list of these becomes an array of
        /// such objects.
        /// </summary>
        public string label
        {
            get
            {
                return __label;
            }
            set
            {
                __label = value;
            }
        }
    }

    /// <summary>
    /// One pending advance of a user, as rpt_pendingAdvances answers it.
    /// </summary>
    public class advanceData
    {
        string __DocNo;
        /// <summary>
        /// DocDate and Amount are strings, so any date or number format from the source passes
        /// through unchanged, and sorting on them is textual: "10" sorts before "9".
        /// </summary>
        string __DocDate;
        string __CustomerName;
        string __Mobile;
        string __Amount;

        public string DocNo
        {
            get
            {
                return __DocNo;
            }
            set
            {
                __DocNo = value;
            }
        }

        public string DocDate
        {
            get
            {
                return __DocDate;
            }
            set
            {
                __DocDate = value;
            }
        }

        public string CustomerName
        {
            get
            {
                return __CustomerName;
            }
            set
            {
                __CustomerName = value;
            }
        }

        public string Mobile
        {
            get
            {
                return __Mobile;
            }
            set
            {
                __Mobile = value;
            }
        }

        public string Amount
        {
            get
            {
                return __Amount;
            }
            set
            {
                __Amount = value;
            }
        }
    }

    /// <summary>
    /// Reply to /addCustomer.
    /// </summary>
    public class Response
    {
        /// <summary>
        /// Base of OrderResponse, so a member added here also appears in every /order and /reserve
        /// reply. Both fields start as null, and Json.NET writes them as null when they are not
        /// set.
        /// </summary>
        string __Response_Code;
        string __Response_Message;

        public string Response_Code
        {
            get
            {
                return __Response_Code;
            }
            set
            {
                __Response_Code = value;
            }
        }

        public string Response_Message
        {
            get
            {
                return __Response_Message;
            }
            set
            {
                __Response_Message = value;
            }
        }
    }

    /// <summary>
    /// Wraps the customer so the JSON nests as {"root":{"customer":{...}}} through RootObject.
    /// </summary>
    public class custRoot
    {
        JCCustomer __customer;

        public JCCustomer customer
        {
            get
            {
                return __customer;
            }
            set
            {
                __customer = value;
            }
        }
    }

    /// <summary>
    /// Outermost /addCustomer request shape.
    /// </summary>
    public class RootObject
    {
        custRoot __root;

        /// <summary>
        /// A null root is written as {"root":null}. On read, a body without a root key leaves root
        /// null, so callers have to check it before reading root.customer.
        /// </summary>
        public custRoot root
        {
            get
            {
                return __root;
            }
            set
            {
                __root = value;
            }
        }
    }

    /// <summary>
    /// Holds the redemption list, so the request reads {"root":{"redeem":[...]}} through
    /// redeemRequest. The list may hold any number of Redeem entries.
    /// </summary>
    public class redRoot
    {
        List<Redeem> __redeem;

        public List<Redeem> redeem
        {
            get
            {
                return __redeem;
            }
            set
            {
                __redeem = value;
            }
        }
    }

    /// <summary>
    /// Outermost redemption request. A body without root leaves root null, and root.redeem is
    /// likewise null when its key is absent.
    /// </summary>
    public class redeemRequest
    {
        redRoot __root;

        public redRoot root
        {
            get
            {
                return __root;
            }
            set
            {
                __root = value;
            }
        }
    }

    /// <summary>
    /// Result block of a redemption reply, reached through
    /// RedeemResponse.response.responses.points. The redeemed values and the balance are separate
    /// strings, and nothing here converts between them or keeps balance consistent with
    /// points_redeemed.
    /// </summary>
    public class Points
    {
        string __mobile;
        string __email;
        string __external_id;
        string __points_redeemed;
        string __localredeemed_value;
        string __baseredeemed_value;
        string __redeemed_value;
        string __balance;
        ItemStatus __item_status;

        public string mobile
        {
            get
            {
                return __mobile;
            }
            set
            {
                __mobile = value;
            }
        }

        public string email
        {
            get
            {
                return __email;
            }
            set
            {
                __email = value;
            }
        }

        public string external_id
        {
            get
            {
                return __external_id;
            }
            set
            {
                __external_id = value;
            }
        }

        public string points_redeemed
        {
            get
            {
                return __points_redeemed;
            }
            set
            {
                __points_redeemed = value;
            }
        }

        public string localredeemed_value
        {
            get
            {
                return __localredeemed_value;
            }
            set
            {
                __localredeemed_value = value;
            }
        }

        public string baseredeemed_value
        {
            get
            {
                return __baseredeemed_value;
            }
            set
            {
                __baseredeemed_value = value;
            }
        }

        public string redeemed_value
        {
            get
            {
                return __redeemed_value;
            }
            set
            {
                __redeemed_value = value;
            }
        }

        public string balance
        {
            get
            {
                return __balance;
            }
            set
            {
                __balance = value;
            }
        }


        /// <summary>
        /// Nests an ItemStatus object under the key item_status, beside the string values.
        /// </summary>
        public ItemStatus item_status
        {
            get
            {
                return __item_status;
            }
            set
            {
                __item_status = value;
            }
        }
    }

    /// <summary>
    /// Middle layer of the reply that holds one Points object, not a list. Json.NET raises an error
    /// if points arrives as a JSON array.
    /// </summary>
    public class Responses
    {
        Points __points;

        public Points points
        {
            get
            {
                return __points;
            }
            set
            {
                __points = value;
            }
        }
    }

    /// <summary>
    /// status and responses are siblings, so a reader can inspect status before touching responses,
    /// which stays null when its key is absent.
    /// </summary>
    public class RedeResponse
    {
        Status __status;
        Responses __responses;

        public Status status
        {
            get
            {
                return __status;
            }
            set
            {
                __status = value;
            }
        }
         
        public Responses responses
        {
            get
            {
                return __responses;
            }
            set
            {
                __responses = value;
            }
        }
    }

    /// <summary>
    /// Outermost reply shape, read as {"response":{"status":...,"responses":{"points":{...}}}}.
    /// Reaching the balance takes response.responses.points.balance, and any step on that path can
    /// be null.
    /// </summary>
    public class RedeemResponse
    {
        RedeResponse __response;

        public RedeResponse response
        {
            get
            {
                return __response;
            }
            set
            {
                __response = value;
            }
        }
    }

    /// <summary>
    /// Has no data members, so it serializes as an empty object {}.
    /// </summary>
    public class entity
    {
        public entity()
        { }
    }

    /// <summary>
    /// Opt-in through [DataContract], but no property is marked [DataMember]. Either serializer
    /// therefore writes an empty object and leaves all eleven properties null on read, and marking
    /// any property adds it to the wire format.
    /// </summary>
    [DataContract]
    public class ShippingAddress
    {
        string __parent_id;
        string __address_type;
        string __firstname;
        string __lastname;
        string __street;
        string __city;
        string __region;
        string __postcode;
        string __country_id;
        string __telephone;
        string __address_id;

        public string parent_id
        {
            get
            {
                return __parent_id;
            }
            set
            {
                __parent_id = value;
            }
        }

        public string address_type
        {
            get
            {
                return __address_type;
            }
            set
            {
                __address_type = value;
            }
        }

        public string firstname
        {
            get
            {
                return __firstname;
            }
            set
            {
                __firstname = value;
            }
        }

        public string lastname
        {
            get
            {
                return __lastname;
            }
            set
            {
                __lastname = value;
            }
        }

        public string street
        {
            get
            {
                return __street;
            }
            set
            {
                __street = value;
            }
        }

        public string city
        {
            get
            {
                return __city;
            }
            set
            {
                __city = value;
            }
        }

        public string region
        {
            get
            {
                return __region;
            }
            set
            {
                __region = value;
            }
        }

        public string postcode
        {
            get
            {
                return __postcode;
            }
            set
            {
                __postcode = value;
            }
        }

        public string country_id
        {
            get
            {
                return __country_id;
            }
            set
            {
                __country_id = value;
            }
        }

        public string telephone
        {
            get
            {
                return __telephone;
            }
            set
            {
                __telephone = value;
            }
        }

        public string address_id
        {
            get
            {
                return __address_id;
            }

            set
            {
                __address_id = value;
            }
        }
    }


    /// <summary>
    /// Declares the same eleven fields as ShippingAddress separately, so a change to one does not
    /// carry over to the other. It is also opt-in and has no [DataMember] properties, so it
    /// serializes to an empty object as well.
    /// </summary>
    [DataContract]
    public class BillingAddress
    {
        string __parent_id;
        string __address_type;
        string __firstname;
        string __lastname;
        string __street;
        string __city;
        string __region;
        string __postcode;
        string __country_id;
        string __telephone;
        string __address_id;

        public string parent_id
        {
            get
            {
                return __parent_id;
            }
            set
            {
                __parent_id = value;
            }
        }

        public string address_type
        {
            get
            {
                return __address_type;
            }
            set
            {
                __address_type = value;
            }
        }

        public string firstname
        {
            get
            {
                return __firstname;
            }
            set
            {
                __firstname = value;
            }
        }

        public string lastname
        {
            get
            {
                return __lastname;
            }
            set
            {
                __lastname = value;
            }
        }

        public string street
        {
            get
            {
                return __street;
            }
            set
            {
                __street = value;
            }
        }

        public string city
        {
            get
            {
                return __city;
            }
            set
            {
                __city = value;
            }
        }

        public string region
        {
            get
            {
                return __region;
            }
            set
            {
                __region = value;
            }
        }

        public string postcode
        {
            get
            {
                return __postcode;
            }
            set
            {
                __postcode = value;
            }
        }

        public string country_id
        {
            get
            {
                return __country_id;
            }
            set
            {
                __country_id = value;
            }
        }

        public string telephone
        {
            get
            {
                return __telephone;
            }
            set
            {
                __telephone = value;
            }
        }

        public string address_id
        {
            get
            {
                return __address_id;
            }

            set
            {
                __address_id = value;
            }
        }
    }

    /// <summary>
    /// Opt-in through [DataContract]: only item_id, order_id, sku, qty_invoiced, price, base_price
    /// and row_total are written or read by either serializer. Every other property stays null after deserialization,
    /// and adding [DataMember] to one changes the wire format.
    /// </summary>
    [DataContract]
    public class Item
    {
        /// <summary>
        /// There are 51 backing fields, and each stays null unless code sets it or one of the seven
        /// serialized keys fills it on read.
        /// </summary>
        string __item_id;
        string __order_id;
        string __quote_item_id;
        string __created_at;
        string __updated_at;
        string __product_id;
        string __product_type;
        string __product_options;
        string __weight;
        string __is_virtual;
        string __sku;
        string __name;
        string __free_shipping;
        string __is_qty_decimal;
        string __no_discount;
        string __qty_canceled;
        string __qty_invoiced;
        string __qty_ordered;
        string __qty_refunded;
        string __qty_shipped;
        string __price;
        string __base_price;
        string __original_price;
        string __base_original_price;
        string __tax_percent;
        string __tax_amount;
        string __base_tax_amount;
        string __tax_invoiced;
        string __base_tax_invoiced;
        string __discount_percent;
        string __discount_amount;
        string __base_discount_amount;
        string __discount_invoiced;
        string __base_discount_invoiced;
        string __amount_refunded;
        string __base_amount_refunded;
        string __row_total;
        string __base_row_total;
        string __row_invoiced;
        string __base_row_invoiced;
        string __row_weight;
        string __gift_message_available;
        string __weee_tax_applied;
        string __weee_tax_applied_amount;
        string __weee_tax_applied_row_amount;
        string __base_weee_tax_applied_amount;
        string __base_weee_tax_applied_row_amount;
        string __weee_tax_disposition;
        string __weee_tax_row_disposition;
        string __base_weee_tax_disposition;
        string __base_weee_tax_row_disposition;


        /// <summary>
        /// One of the serialized members; the key name is the property name.
        /// </summary>
        [DataMember]
        public string item_id
        {
            get
            {
                return __item_id;
            }
            set
            {
                __item_id = value;
            }
        }

        /// <summary>
        /// Serialized on its own, apart from the enclosing order's order_id. Nothing in this class
        /// ties the two values together.
        /// </summary>
        [DataMember]
        public string order_id
        {
            get
            {
                return __order_id;
            }
            set
            {
                __order_id = value;
            }
        }

        public string quote_item_id
        {
            get
            {
                return __quote_item_id;
            }
            set
            {
                __quote_item_id = value;
            }
        }

        public string created_at
        {
            get
            {
                return __created_at;
            }
            set
            {
                __created_at = value;
            }
        }

        public string updated_at
        {
            get
            {
                return __updated_at;
            }
            set
            {
                __updated_at = value;
            }
        }

        public string product_id
        {
            get
            {
                return __product_id;
            }
            set
            {
                __product_id = value;
            }
        }

        public string product_type
        {
            get
            {
                return __product_type;
            }
            set
            {
                __product_type = value;
            }
        }

        public string product_options
        {
            get
            {
                return __product_options;
            }
            set
            {
                __product_options = value;
            }
        }

        public string weight
        {
            get
            {
                return __weight;
            }
            set
            {
                __weight = value;
            }
        }

        public string is_virtual
        {
            get
            {
                return __is_virtual;
            }
            set
            {
                __is_virtual = value;
            }
        }

        /// <summary>
        /// Written under the key sku. Stock lookups in these shapes use DSG_STYLEID and LOT_DESC
        /// instead, and nothing here maps sku to either of them.
        /// </summary>
        [DataMember]
        public string sku
        {
            get
            {
                return __sku;
            }
            set
            {
                __sku = value;
            }
        }

        public string name
        {
            get
            {
                return __name;
            }
            set
            {
                __name = value;
            }
        }

        public string free_shipping
        {
            get
            {
                return __free_shipping;
            }
            set
            {
                __free_shipping = value;
            }
        }

        public string is_qty_decimal
        {
            get
            {
                return __is_qty_decimal;
            }
            set
            {
                __is_qty_decimal = value;
            }
        }

        public string no_discount
        {
            get
            {
                return __no_discount;
            }
            set
            {
                __no_discount = value;
            }
        }

        public string qty_canceled
        {
            get
            {
                return __qty_canceled;
            }
            set
            {
                __qty_canceled = value;
            }
        }

        /// <summary>
        /// The serialized quantity is qty_invoiced, not qty_ordered, so a sender that fills only
        /// qty_ordered sends this key as null.
        /// </summary>
        [DataMember]
        public string qty_invoiced
        {
            get
            {
                return __qty_invoiced;
            }
            set
            {
                __qty_invoiced = value;
            }
        }

        public string qty_ordered
        {
            get
            {
                return __qty_ordered;
            }
            set
            {
                __qty_ordered = value;
            }
        }

        public string qty_refunded
        {
            get
            {
                return __qty_refunded;
            }
            set
            {
                __qty_refunded = value;
            }
        }

        public string qty_shipped
        {
            get
            {
                return __qty_shipped;
            }
            set
            {
                __qty_shipped = value;
            }
        }

        [DataMember]
        public string price
        {
            get
            {
                return __price;
            }
            set
            {
                __price = value;
            }
        }

        /// <summary>
        /// price and base_price are sent as two independent strings, and this class does no
        /// conversion between them; "10.00" and "10" each pass through exactly as given.
        /// </summary>
        [DataMember]
        public string base_price
        {
            get
            {
                return __base_price;
            }
            set
            {
                __base_price = value;
            }
        }

        public string original_price
        {
            get
            {
                return __original_price;
            }
            set
            {
                __original_price = value;
            }
        }

        public string base_original_price
        {
            get
            {
                return __base_original_price;
            }
            set
            {
                __base_original_price = value;
            }
        }

        public string tax_percent
        {
            get
            {
                return __tax_percent;
            }
            set
            {
                __tax_percent = value;
            }
        }

        public string tax_amount
        {
            get
            {
                return __tax_amount;
            }
            set
            {
                __tax_amount = value;
            }
        }

        public string base_tax_amount
        {
            get
            {
                return __base_tax_amount;
            }
            set
            {
                __base_tax_amount = value;
            }
        }

        public string tax_invoiced
        {
            get
            {
                return __tax_invoiced;
            }
            set
            {
                __tax_invoiced = value;
            }
        }

        public string base_tax_invoiced
        {
            get
            {
                return __base_tax_invoiced;
            }
            set
            {
                __base_tax_invoiced = value;
            }
        }

        public string discount_percent
        {
            get
            {
                return __discount_percent;
            }
            set
            {
                __discount_percent = value;
            }
        }

        public string discount_amount
        {
            get
            {
                return __discount_amount;
            }
            set
            {
                __discount_amount = value;
            }
        }

        public string base_discount_amount
        {
            get
            {
                return __base_discount_amount;
            }
            set
            {
                __base_discount_amount = value;
            }
        }

        public string discount_invoiced
        {
            get
            {
                return __discount_invoiced;
            }
            set
            {
                __discount_invoiced = value;
            }
        }

        public string base_discount_invoiced
        {
            get
            {
                return __base_discount_invoiced;
            }
            set
            {
                __base_discount_invoiced = value;
            }
        }

        public string amount_refunded
        {
            get
            {
                return __amount_refunded;
            }
            set
            {
                __amount_refunded = value;
            }
        }

        public string base_amount_refunded
        {
            get
            {
                return __base_amount_refunded;
            }
            set
            {
                __base_amount_refunded = value;
            }
        }

        /// <summary>
        /// Serialized. tax and discount amounts are not, so a reader of the JSON cannot recompute
        /// this total from the item alone.
        /// </summary>
        [DataMember]
        public string row_total
        {
            get
            {
                return __row_total;
            }
            set
            {
                __row_total = value;
            }
        }

        /// <summary>
        /// Not serialized, unlike row_total, so only the value under the key row_total reaches the
        /// other side.
        /// </summary>
        public string base_row_total
        {
            get
            {
                return __base_row_total;
            }
            set
            {
                __base_row_total = value;
            }
        }

        public string row_invoiced
        {
            get
            {
                return __row_invoiced;
            }
            set
            {
                __row_invoiced = value;
            }
        }

        public string base_row_invoiced
        {
            get
            {
                return __base_row_invoiced;
            }
            set
            {
                __base_row_invoiced = value;
            }
        }

        public string row_weight
        {
            get
            {
                return __row_weight;
            }
            set
            {
                __row_weight = value;
            }
        }

        public string gift_message_available
        {
            get
            {
                return __gift_message_available;
            }
            set
            {
                __gift_message_available = value;
            }
        }

        public string weee_tax_applied
        {
            get
            {
                return __weee_tax_applied;
            }
            set
            {
                __weee_tax_applied = value;
            }
        }

        public string weee_tax_applied_amount
        {
            get
            {
                return __weee_tax_applied_amount;
            }
            set
            {
                __weee_tax_applied_amount = value;
            }
        }

        public string weee_tax_applied_row_amount
        {
            get
            {
                return __weee_tax_applied_row_amount;
            }
            set
            {
                __weee_tax_applied_row_amount = value;
            }
        }

        public string base_weee_tax_applied_amount
        {
            get
            {
                return __base_weee_tax_applied_amount;
            }
            set
            {
                __base_weee_tax_applied_amount = value;
            }
        }

        public string base_weee_tax_applied_row_amount
        {
            get
            {
                return __base_weee_tax_applied_row_amount;
            }
            set
            {
                __base_weee_tax_applied_row_amount = value;
            }
        }

        public string weee_tax_disposition
        {
            get
            {
                return __weee_tax_disposition;
            }
            set
            {
                __weee_tax_disposition = value;
            }
        }

        public string weee_tax_row_disposition
        {
            get
            {
                return __weee_tax_row_disposition;
            }
            set
            {
                __weee_tax_row_disposition = value;
            }
        }

        public string base_weee_tax_disposition
        {
            get
            {
                return __base_weee_tax_disposition;
            }
            set
            {
                __base_weee_tax_disposition = value;
            }
        }

        public string base_weee_tax_row_disposition
        {
            get
            {
                return __base_weee_tax_row_disposition;
            }
            set
            {
                __base_weee_tax_row_disposition = value;
            }
        }



    }
}
