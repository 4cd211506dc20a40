#pragma warning disable 1591

namespace WelroRio.UCS_WebRef {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these members, DesignerCategory("code")
    /// keeps the class out of the designer, and the binding attribute names the UCSSoap binding and
    /// the namespace that each method's action, request and response settings repeat.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UCSSoap", Namespace="http://vendor.example/BCS.Application.UCS/")]
    
    public class UCS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Only assigns Url, so nothing goes over the network here; Url, Timeout and Credentials
        /// can be changed afterwards because each call reads them when it sends.
        /// </summary>
        public UCS() {
            this.Url = "http://203.0.113.10/ucs/basicservice.asmx";
        }
        
        /// <summary>
        /// Sends an empty wrapped request since the operation has no arguments. Invoke finds this
        /// method's SOAP settings by the name string it receives, so that string must stay
        /// identical to the C# method name; the call blocks until the reply is parsed and raises
        /// SoapException for a server fault or WebException for a transport error.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_Organization_DataSet", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_Organization_DataSet() {
            object[] results = this.Invoke("get_Organization_DataSet", new object[0]);
            // results[0] is the unwrapped return value; the cast throws InvalidCastException if it
            // deserialized to something else and passes a null result through as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking; callback fires when the reply arrives,
        /// asyncState travels back in the returned IAsyncResult, and errors wait until the End
        /// call.
        /// </summary>
        public System.IAsyncResult Beginget_Organization_DataSet(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_Organization_DataSet", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Needs the IAsyncResult that Beginget_Organization_DataSet returned on this instance;
        /// EndInvoke blocks if the reply is still pending, then returns or throws like the blocking
        /// method.
        /// </summary>
        public System.Data.DataSet Endget_Organization_DataSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking method, applied after EndInvoke has unwrapped the reply.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// In the Wrapped style the argument is written as a child element named group_name, so
        /// renaming the C# parameter changes the request the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_AllUserInfo_FromGroupName_DataSet", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_AllUserInfo_FromGroupName_DataSet(string group_name) {
            // The one-item array lines up with the single parameter; Invoke serializes it and
            // returns once the response envelope has been read.
            object[] results = this.Invoke("get_AllUserInfo_FromGroupName_DataSet", new object[] {
                        group_name});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The Begin/End pairs from here on follow the pattern of the organization call: arguments
        /// go in the same order as in the blocking method, and each End method needs the
        /// IAsyncResult from its own Begin.
        /// </summary>
        public System.IAsyncResult Beginget_AllUserInfo_FromGroupName_DataSet(string group_name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_AllUserInfo_FromGroupName_DataSet", new object[] {
                        group_name}, callback, asyncState);
        }
        
        /// <summary>
        /// Any SoapException from the server appears here, not in the Begin call.
        /// </summary>
        public System.Data.DataSet Endget_AllUserInfo_FromGroupName_DataSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Takes the same single search_string argument as
        /// get_AllUserInfo_FromSearchString_DataSet; the two differ only in operation name and
        /// action, so mixing up those strings sends the other query.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_AllUserInfoCnt_FromSearchString_DataSet", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_AllUserInfoCnt_FromSearchString_DataSet(string search_string) {
            object[] results = this.Invoke("get_AllUserInfoCnt_FromSearchString_DataSet", new object[] {
                        search_string});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Passes search_string and the caller's callback through; nothing is sent differently from
        /// the blocking call.
        /// </summary>
        public System.IAsyncResult Beginget_AllUserInfoCnt_FromSearchString_DataSet(string search_string, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_AllUserInfoCnt_FromSearchString_DataSet", new object[] {
                        search_string}, callback, asyncState);
        }
        
        public System.Data.DataSet Endget_AllUserInfoCnt_FromSearchString_DataSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The action text is split across two literals joined with + at compile time. offset
        /// travels as a string, and because Invoke pairs array items with parameters by position,
        /// search_string must stay first and offset second.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_AllUserInfo_FromSearchString_By_Offset_D" +
            "ataSet", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_AllUserInfo_FromSearchString_By_Offset_DataSet(string search_string, string offset) {
            object[] results = this.Invoke("get_AllUserInfo_FromSearchString_By_Offset_DataSet", new object[] {
                        search_string,
                        offset});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Keeps the same argument order as the blocking method; a different order here would send
        /// the values under swapped element names.
        /// </summary>
        public System.IAsyncResult Beginget_AllUserInfo_FromSearchString_By_Offset_DataSet(string search_string, string offset, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_AllUserInfo_FromSearchString_By_Offset_DataSet", new object[] {
                        search_string,
                        offset}, callback, asyncState);
        }
        
        public System.Data.DataSet Endget_AllUserInfo_FromSearchString_By_Offset_DataSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Sends search_string as the only element; any matching logic is on the server, so this
        /// method passes the text through unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_AllUserInfo_FromSearchString_DataSet", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_AllUserInfo_FromSearchString_DataSet(string search_string) {
            object[] results = this.Invoke("get_AllUserInfo_FromSearchString_DataSet", new object[] {
                        search_string});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The callback may run on a thread other than the caller's, so code that touches UI
        /// controls must marshal back before using the result.
        /// </summary>
        public System.IAsyncResult Beginget_AllUserInfo_FromSearchString_DataSet(string search_string, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_AllUserInfo_FromSearchString_DataSet", new object[] {
                        search_string}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks the calling thread if the reply has not arrived yet, so calling it right after
        /// Begin gains nothing over the blocking method.
        /// </summary>
        public System.Data.DataSet Endget_AllUserInfo_FromSearchString_DataSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// user_key is sent as given; nothing here checks it, so empty or unknown keys reach the
        /// server and its reply, or fault, decides the outcome.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_AllPresenceUserInfo_FromKey_DataSet", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_AllPresenceUserInfo_FromKey_DataSet(string user_key) {
            object[] results = this.Invoke("get_AllPresenceUserInfo_FromKey_DataSet", new object[] {
                        user_key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// asyncState is not sent to the server; it only comes back through IAsyncResult.AsyncState
        /// for the caller's bookkeeping.
        /// </summary>
        public System.IAsyncResult Beginget_AllPresenceUserInfo_FromKey_DataSet(string user_key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_AllPresenceUserInfo_FromKey_DataSet", new object[] {
                        user_key}, callback, asyncState);
        }
        
        public System.Data.DataSet Endget_AllPresenceUserInfo_FromKey_DataSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// ptype is serialized as an int element after user_key; the array order must match the
        /// parameter order for Invoke to pair them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_AllPresenceInfo_FromKey_DataSet", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_AllPresenceInfo_FromKey_DataSet(string user_key, int ptype) {
            object[] results = this.Invoke("get_AllPresenceInfo_FromKey_DataSet", new object[] {
                        user_key,
                        ptype});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// ptype is boxed into the array like any other argument; the server sees the same request
        /// as from the blocking call.
        /// </summary>
        public System.IAsyncResult Beginget_AllPresenceInfo_FromKey_DataSet(string user_key, int ptype, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_AllPresenceInfo_FromKey_DataSet", new object[] {
                        user_key,
                        ptype}, callback, asyncState);
        }
        
        public System.Data.DataSet Endget_AllPresenceInfo_FromKey_DataSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// One of the string-returning operations: results[0] is cast to string, so a null first
        /// result yields null rather than an exception and callers should check for it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_UserPicture_FromKey_String", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string get_UserPicture_FromKey_String(string key) {
            object[] results = this.Invoke("get_UserPicture_FromKey_String", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult Beginget_UserPicture_FromKey_String(string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_UserPicture_FromKey_String", new object[] {
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts to string as the blocking version does; pass only the IAsyncResult from
        /// Beginget_UserPicture_FromKey_String.
        /// </summary>
        public string Endget_UserPicture_FromKey_String(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Has no arguments, like the organization call, so the request body is an empty wrapped
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_AllUserPicture_DataSet", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_AllUserPicture_DataSet() {
            // An empty array matches the zero parameters of this operation.
            object[] results = this.Invoke("get_AllUserPicture_DataSet", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult Beginget_AllUserPicture_DataSet(System.AsyncCallback callback, object asyncState) {
            // Same empty argument array; the reply is fetched with Endget_AllUserPicture_DataSet.
            return this.BeginInvoke("get_AllUserPicture_DataSet", new object[0], callback, asyncState);
        }
        
        public System.Data.DataSet Endget_AllUserPicture_DataSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// user_key is the sole argument; the DataSet returned is built from the reply, so its
        /// tables and columns are set by the server, not by this class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_GrpNameGrpKey_FromKey_DataSet", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_GrpNameGrpKey_FromKey_DataSet(string user_key) {
            object[] results = this.Invoke("get_GrpNameGrpKey_FromKey_DataSet", new object[] {
                        user_key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// user_key is the only serialized value; callback and asyncState stay on the client.
        /// </summary>
        public System.IAsyncResult Beginget_GrpNameGrpKey_FromKey_DataSet(string user_key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_GrpNameGrpKey_FromKey_DataSet", new object[] {
                        user_key}, callback, asyncState);
        }
        
        public System.Data.DataSet Endget_GrpNameGrpKey_FromKey_DataSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// owner_key is the sole argument; compare get_AllPicture_From2Key_DataSet, which adds
        /// member_key under a separate action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_AllPicture_FromKey_DataSet", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_AllPicture_FromKey_DataSet(string owner_key) {
            object[] results = this.Invoke("get_AllPicture_FromKey_DataSet", new object[] {
                        owner_key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult Beginget_AllPicture_FromKey_DataSet(string owner_key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_AllPicture_FromKey_DataSet", new object[] {
                        owner_key}, callback, asyncState);
        }
        
        public System.Data.DataSet Endget_AllPicture_FromKey_DataSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// owner_key is packed before member_key; swapping them in the array would send each value
        /// under the other's element name, because Invoke maps by position.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_AllPicture_From2Key_DataSet", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_AllPicture_From2Key_DataSet(string owner_key, string member_key) {
            object[] results = this.Invoke("get_AllPicture_From2Key_DataSet", new object[] {
                        owner_key,
                        member_key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// owner_key and member_key keep the blocking method's order.
        /// </summary>
        public System.IAsyncResult Beginget_AllPicture_From2Key_DataSet(string owner_key, string member_key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_AllPicture_From2Key_DataSet", new object[] {
                        owner_key,
                        member_key}, callback, asyncState);
        }
        
        public System.Data.DataSet Endget_AllPicture_From2Key_DataSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Sends key alone; the date-bounded variants below use other actions and take the range as
        /// text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_ScheduleList_FromKey_DataSet", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_ScheduleList_FromKey_DataSet(string key) {
            // Invoke blocks until the response is parsed; for long lists the caller's thread waits
            // the whole time, which the Begin variant avoids.
            object[] results = this.Invoke("get_ScheduleList_FromKey_DataSet", new object[] {
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// key is the only serialized value; call Endget_ScheduleList_FromKey_DataSet to collect
        /// the list.
        /// </summary>
        public System.IAsyncResult Beginget_ScheduleList_FromKey_DataSet(string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_ScheduleList_FromKey_DataSet", new object[] {
                        key}, callback, asyncState);
        }
        
        public System.Data.DataSet Endget_ScheduleList_FromKey_DataSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// start_date and end_date are strings, so no date conversion happens here; their format
        /// has to be what the server parses, and the order start, end, key is fixed by the array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_ScheduleData_FromDateAndKey_DataSet", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_ScheduleData_FromDateAndKey_DataSet(string start_date, string end_date, string key) {
            object[] results = this.Invoke("get_ScheduleData_FromDateAndKey_DataSet", new object[] {
                        start_date,
                        end_date,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Same three strings in the same order as the blocking method; the reply comes from
        /// Endget_ScheduleData_FromDateAndKey_DataSet.
        /// </summary>
        public System.IAsyncResult Beginget_ScheduleData_FromDateAndKey_DataSet(string start_date, string end_date, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_ScheduleData_FromDateAndKey_DataSet", new object[] {
                        start_date,
                        end_date,
                        key}, callback, asyncState);
        }
        
        public System.Data.DataSet Endget_ScheduleData_FromDateAndKey_DataSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The action literal is split over two strings. The four arguments go in order start_date,
        /// outlook_id, folder_key and recurrence_state, the last serialized as an int element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_ScheduleData_FromDateAndOutlookID_Dat" +
            "aSet", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_ScheduleData_FromDateAndOutlookID_DataSet(string start_date, string outlook_id, string folder_key, int recurrence_state) {
            object[] results = this.Invoke("get_ScheduleData_FromDateAndOutlookID_DataSet", new object[] {
                        start_date,
                        outlook_id,
                        folder_key,
                        recurrence_state});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// recurrence_state is boxed with the strings; order matches the blocking call.
        /// </summary>
        public System.IAsyncResult Beginget_ScheduleData_FromDateAndOutlookID_DataSet(string start_date, string outlook_id, string folder_key, int recurrence_state, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_ScheduleData_FromDateAndOutlookID_DataSet", new object[] {
                        start_date,
                        outlook_id,
                        folder_key,
                        recurrence_state}, callback, asyncState);
        }
        
        public System.Data.DataSet Endget_ScheduleData_FromDateAndOutlookID_DataSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The trailing + "" adds nothing to the action. Arguments follow the same start, end, key
        /// order as get_ScheduleData_FromDateAndKey_DataSet but under a separate action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_ScheduleOthers_FromDateAndKey_DataSet" +
            "", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_ScheduleOthers_FromDateAndKey_DataSet(string start_date, string end_date, string key) {
            object[] results = this.Invoke("get_ScheduleOthers_FromDateAndKey_DataSet", new object[] {
                        start_date,
                        end_date,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// start_date, end_date and key keep the blocking method's order.
        /// </summary>
        public System.IAsyncResult Beginget_ScheduleOthers_FromDateAndKey_DataSet(string start_date, string end_date, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_ScheduleOthers_FromDateAndKey_DataSet", new object[] {
                        start_date,
                        end_date,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Pass the IAsyncResult from Beginget_ScheduleOthers_FromDateAndKey_DataSet; the cast
        /// expects that operation's DataSet reply.
        /// </summary>
        public System.Data.DataSet Endget_ScheduleOthers_FromDateAndKey_DataSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// status_type goes as an int after key; the reply is cast to string, so a null result
        /// comes back as null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_UserStatus_FromKeyAndType_String", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string get_UserStatus_FromKeyAndType_String(string key, int status_type) {
            object[] results = this.Invoke("get_UserStatus_FromKeyAndType_String", new object[] {
                        key,
                        status_type});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult Beginget_UserStatus_FromKeyAndType_String(string key, int status_type, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_UserStatus_FromKeyAndType_String", new object[] {
                        key,
                        status_type}, callback, asyncState);
        }
        
        public string Endget_UserStatus_FromKeyAndType_String(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Same shape as get_UserStatus_FromKeyAndType_String except that the first element is
        /// named userid; the two requests differ in action and in that element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_UserStatus_FromUserIDAndType_String", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string get_UserStatus_FromUserIDAndType_String(string userid, int status_type) {
            object[] results = this.Invoke("get_UserStatus_FromUserIDAndType_String", new object[] {
                        userid,
                        status_type});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Passes userid and status_type in that order, with the callback and state appended after
        /// them rather than in the array.
        /// </summary>
        public System.IAsyncResult Beginget_UserStatus_FromUserIDAndType_String(string userid, int status_type, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_UserStatus_FromUserIDAndType_String", new object[] {
                        userid,
                        status_type}, callback, asyncState);
        }
        
        public string Endget_UserStatus_FromUserIDAndType_String(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// key is the sole argument and the reply is read as a DataSet;
        /// get_UserInfo_FromUserID_DataSet and get_UserInfo_FromEmail_DataSet send other
        /// identifiers under their own actions.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_UserInfo_FromKey_DataSet", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_UserInfo_FromKey_DataSet(string key) {
            // Each call opens its own HTTP request; repeated lookups by the same key are not
            // cached by this class.
            object[] results = this.Invoke("get_UserInfo_FromKey_DataSet", new object[] {
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult Beginget_UserInfo_FromKey_DataSet(string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_UserInfo_FromKey_DataSet", new object[] {
                        key}, callback, asyncState);
        }
        
        public System.Data.DataSet Endget_UserInfo_FromKey_DataSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The element is named userid, while get_Department_FromUserID_String below uses user_id;
        /// each name must stay as it is because the parameter name is what goes on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_UserInfo_FromUserID_DataSet", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_UserInfo_FromUserID_DataSet(string userid) {
            object[] results = this.Invoke("get_UserInfo_FromUserID_DataSet", new object[] {
                        userid});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Only userid goes in the array; callback and asyncState are handed to BeginInvoke
        /// separately and never serialized.
        /// </summary>
        public System.IAsyncResult Beginget_UserInfo_FromUserID_DataSet(string userid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_UserInfo_FromUserID_DataSet", new object[] {
                        userid}, callback, asyncState);
        }
        
        public System.Data.DataSet Endget_UserInfo_FromUserID_DataSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Returns a string, so a null first result passes through as null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_Department_FromUserID_String", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string get_Department_FromUserID_String(string user_id) {
            object[] results = this.Invoke("get_Department_FromUserID_String", new object[] {
                        user_id});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts the department lookup; Endget_Department_FromUserID_String returns the string
        /// once the reply is in.
        /// </summary>
        public System.IAsyncResult Beginget_Department_FromUserID_String(string user_id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_Department_FromUserID_String", new object[] {
                        user_id}, callback, asyncState);
        }
        
        public string Endget_Department_FromUserID_String(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The capitalized parameter Email becomes the element name, and XML names are
        /// case-sensitive, so lowering it would produce a different element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_UserInfo_FromEmail_DataSet", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet get_UserInfo_FromEmail_DataSet(string Email) {
            object[] results = this.Invoke("get_UserInfo_FromEmail_DataSet", new object[] {
                        Email});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult Beginget_UserInfo_FromEmail_DataSet(string Email, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_UserInfo_FromEmail_DataSet", new object[] {
                        Email}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts to DataSet like the blocking version; a fault from the server is raised here.
        /// </summary>
        public System.Data.DataSet Endget_UserInfo_FromEmail_DataSet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Returns bool: the cast unboxes results[0], so a null first result throws
        /// NullReferenceException rather than giving false.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/BCS.Application.UCS/get_WebServer_runs_on_Internal", RequestNamespace="http://vendor.example/BCS.Application.UCS/", ResponseNamespace="http://vendor.example/BCS.Application.UCS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool get_WebServer_runs_on_Internal() {
            object[] results = this.Invoke("get_WebServer_runs_on_Internal", new object[0]);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// No arguments to pack, so only the callback and state accompany the empty array.
        /// </summary>
        public System.IAsyncResult Beginget_WebServer_runs_on_Internal(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_WebServer_runs_on_Internal", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the same way; call only with the IAsyncResult from
        /// Beginget_WebServer_runs_on_Internal, and expect faults and network errors to surface
        /// here.
        /// </summary>
        public bool Endget_WebServer_runs_on_Internal(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
    }
}

#pragma warning restore 1591
