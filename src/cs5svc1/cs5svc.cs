/*
 * Wraps a remote SOAP web service so that each of its operations can be called like a local
 * method, either blocking or through a Begin/End pair. Every operation takes the same path: its
 * arguments are packed into an object array in declared order and handed, with the operation name,
 * to the inherited Invoke or BeginInvoke, which sends a document/literal request; the first
 * element of the returned array is then cast to the declared result type. Apart from the inherited
 * endpoint and connection settings, the client holds no state of its own, so any session string
 * has to be passed on every call that uses one. A static constructor and the nested Meta class tie
 * the type to a unit-level type initializer and to a singleton object that can create instances.
 */
namespace cs5svc1
{
  using cs5svc1.Units;
  using System;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Runtime.InteropServices;
  using System.Web.Services;
  using System.Web.Services.Description;
  using System.Web.Services.Protocols;
  
  /// <summary>
  /// The unit-name attribute records the unit this class belongs to. The binding attribute names
  /// the SOAP binding and namespace that every per-method attribute refers to.
  /// DesignerCategory("code") keeps design tools from opening the class in a visual designer.
  /// DebuggerStepThrough makes the debugger step over these members instead of into them.
  /// </summary>
  [Borland.Delphi.TUnitName("cs5svc1.cs5svc1")]
  [WebServiceBinding(Name="cs5svcSoap", Namespace="http://tempuri.org/")]
  [DesignerCategory("code")]
  [DebuggerStepThrough()]
  public class cs5svc : SoapHttpClientProtocol
  {
    /// <summary>
    /// Every new instance starts out aimed at one fixed default endpoint. The inherited Url
    /// property can be reassigned afterwards, and each later call, blocking or asynchronous, goes
    /// to whatever Url holds at the moment that call is made.
    /// </summary>
    public cs5svc()
    {
      // This is the only place in this class that sets Url, so a client made by
      // Meta.CreateInstance uses this endpoint unless the caller changes it.
      this.Url = "https://shipping-service.example/cs5svc/cs5svc1.asmx";
    }
    
    /// <summary>
    /// The action URI is sent as the SOAPAction header. Literal use with Wrapped style means the
    /// request body is a single element named after the operation in the request namespace, holding
    /// one child element per parameter, and the reply is read back from a wrapper element in the
    /// response namespace. Every other operation below carries the same settings and differs only
    /// in its action name.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/getpdffile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public TDataChunk getpdffile(string fname)
    {
      // Invoke looks up this method's SOAP metadata by the name string, so the string must match
      // the method name exactly, and the array order must match the parameter order. The call
      // blocks until the reply arrives and throws if the server answers with a SOAP fault or the
      // transport fails.
      object[] objArray = this.Invoke("getpdffile", new object[] {
            fname});
      // Index 0 holds the deserialized return value. The operation has no out or ref parameters,
      // so the array holds nothing else worth reading.
      return ((TDataChunk)(objArray[0]));
    }
    
    /// <summary>
    /// Starts the same request without blocking. The optional callback runs when the reply arrives,
    /// and asyncState is carried, unchanged, in the returned IAsyncResult.
    /// </summary>
    public System.IAsyncResult Begingetpdffile(string fname, System.AsyncCallback callback, object asyncState)
    {
      // The returned handle must later be passed to Endgetpdffile on this same client to collect
      // the result or any error.
      return this.BeginInvoke("getpdffile", new object[] {
            fname}, callback, asyncState);
    }
    
    /// <summary>
    /// Finishes a call begun by Begingetpdffile. It blocks if the reply has not yet arrived, and it
    /// rethrows a fault or transport error raised during the call.
    /// </summary>
    public TDataChunk Endgetpdffile(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      // The single return value is extracted in the same way as in the synchronous form.
      return ((TDataChunk)(objArray[0]));
    }
    
    /// <summary>
    /// Sends one XML string and returns one string. The service defines both formats; this client
    /// passes the text on unchanged apart from the escaping that XML serialization applies.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/Get_routing_dhl_germany", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string Get_routing_dhl_germany(string xmlstr)
    {
      // One argument produces one child element inside the wrapper element.
      object[] objArray = this.Invoke("Get_routing_dhl_germany", new object[] {
            xmlstr});
      // Casting a null object to string yields null, so a nil result reaches the caller as null
      // rather than causing an exception here.
      return ((string)(objArray[0]));
    }
    
    /// <summary>
    /// The asynchronous form uses the same operation name and argument order as
    /// Get_routing_dhl_germany.
    /// </summary>
    public System.IAsyncResult BeginGet_routing_dhl_germany(string xmlstr, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("Get_routing_dhl_germany", new object[] {
            xmlstr}, callback, asyncState);
    }
    
    /// <summary>
    /// Pass only the handle returned by BeginGet_routing_dhl_germany. A handle from a different
    /// Begin method would be matched to the wrong operation's reply.
    /// </summary>
    public string EndGet_routing_dhl_germany(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }
    
    /// <summary>
    /// Takes no arguments and returns one string, which makes it the simplest call for checking
    /// that the endpoint in Url answers at all.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/Hello_World", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string Hello_World()
    {
      // An empty array is passed because the operation has no parameters, so the request carries
      // only the empty wrapper element.
      object[] objArray = this.Invoke("Hello_World", new object[0]);
      return ((string)(objArray[0]));
    }
    
    /// <summary>
    /// The operation has no parameters, so only the callback and the state object are supplied.
    /// </summary>
    public System.IAsyncResult BeginHello_World(System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("Hello_World", new object[0], callback, asyncState);
    }
    
    /// <summary>
    /// Returns the same string that Hello_World would have returned, once the asynchronous call has
    /// completed.
    /// </summary>
    public string EndHello_World(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }
    
    /// <summary>
    /// Sends the customer number and the password as plain string parameters. The returned string
    /// is not kept by this client, so any later call that needs it must receive it again as an
    /// argument.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/getsessionid", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string getsessionid(string custno, string password)
    {
      // custno must come first and password second, matching the parameter order declared above.
      object[] objArray = this.Invoke("getsessionid", new object[] {
            custno,
            password});
      return ((string)(objArray[0]));
    }
    
    /// <summary>
    /// Sends the same two credentials without blocking; keep the handle so that Endgetsessionid can
    /// collect the reply.
    /// </summary>
    public System.IAsyncResult Begingetsessionid(string custno, string password, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("getsessionid", new object[] {
            custno,
            password}, callback, asyncState);
    }
    
    /// <summary>
    /// Yields the string reply of a getsessionid call that was started asynchronously.
    /// </summary>
    public string Endgetsessionid(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }
    
    /// <summary>
    /// Sends a sid and a system string. The reply string is returned as is, and its contents are
    /// not checked here.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/setsystem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string setsystem(string sid, string systemstr)
    {
      // sid is always the first element, as in every operation that takes it.
      object[] objArray = this.Invoke("setsystem", new object[] {
            sid,
            systemstr});
      return ((string)(objArray[0]));
    }
    
    public System.IAsyncResult Beginsetsystem(string sid, string systemstr, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("setsystem", new object[] {
            sid,
            systemstr}, callback, asyncState);
    }
    
    public string Endsetsystem(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }
    
    /// <summary>
    /// Forwards an action string together with the sid; what actions exist and what they mean is
    /// decided by the service.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/actionmr", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string actionmr(string sid, string action)
    {
      // Two arguments are sent, in the order sid, action.
      object[] objArray = this.Invoke("actionmr", new object[] {
            sid,
            action});
      return ((string)(objArray[0]));
    }
    
    public System.IAsyncResult Beginactionmr(string sid, string action, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("actionmr", new object[] {
            sid,
            action}, callback, asyncState);
    }
    
    public string Endactionmr(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }
    
    /// <summary>
    /// Takes the same two credentials as getsessionid but calls a separate operation. The reply is
    /// returned as raw text and is not parsed by this client.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/getsessionidxml", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string getsessionidxml(string custno, string password)
    {
      // The argument order matches getsessionid, so switching between the two calls needs no
      // change at the call site.
      object[] objArray = this.Invoke("getsessionidxml", new object[] {
            custno,
            password});
      return ((string)(objArray[0]));
    }
    
    public System.IAsyncResult Begingetsessionidxml(string custno, string password, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("getsessionidxml", new object[] {
            custno,
            password}, callback, asyncState);
    }
    
    public string Endgetsessionidxml(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }

    /// <summary>
    /// Sends a sid, a string argument and an integer func, which is serialized as an XML integer.
    /// Both values are forwarded exactly as given, with no range or null checks.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/getffaddressesmr", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string getffaddressesmr(string sid, string arg, int func)
    {
      // All three values go into one request in the order sid, arg, func.
      object[] objArray = this.Invoke("getffaddressesmr", new object[] {
            sid,
            arg,
            func});
      return ((string)(objArray[0]));
    }

    /// <summary>
    /// The integer is boxed into the object array just as in the synchronous call.
    /// </summary>
    public System.IAsyncResult Begingetffaddressesmr(string sid, string arg, int func, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("getffaddressesmr", new object[] {
            sid,
            arg,
            func}, callback, asyncState);
    }

    public string Endgetffaddressesmr(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }

    /// <summary>
    /// The set counterpart takes a sid and one string payload, whose format is left entirely to the
    /// service.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/setffaddressesmr", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string setffaddressesmr(string sid, string sstr)
    {
      // The payload is sent as one child element, and an empty string is sent unchanged.
      object[] objArray = this.Invoke("setffaddressesmr", new object[] {
            sid,
            sstr});
      return ((string)(objArray[0]));
    }

    public System.IAsyncResult Beginsetffaddressesmr(string sid, string sstr, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("setffaddressesmr", new object[] {
            sid,
            sstr}, callback, asyncState);
    }

    public string Endsetffaddressesmr(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }

    /// <summary>
    /// Has the same sid, arg, func shape as getffaddressesmr but targets a different operation.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/getcustomersmr", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string getcustomersmr(string sid, string arg, int func)
    {
      // The argument order must be sid, arg, func, the same as in the other three-parameter
      // lookups.
      object[] objArray = this.Invoke("getcustomersmr", new object[] {
            sid,
            arg,
            func});
      return ((string)(objArray[0]));
    }

    public System.IAsyncResult Begingetcustomersmr(string sid, string arg, int func, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("getcustomersmr", new object[] {
            sid,
            arg,
            func}, callback, asyncState);
    }

    public string Endgetcustomersmr(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }

    /// <summary>
    /// Sends one string payload with the sid, following the same pattern as setffaddressesmr.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/setcustomersmr", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string setcustomersmr(string sid, string sstr)
    {
      object[] objArray = this.Invoke("setcustomersmr", new object[] {
            sid,
            sstr});
      return ((string)(objArray[0]));
    }

    public System.IAsyncResult Beginsetcustomersmr(string sid, string sstr, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("setcustomersmr", new object[] {
            sid,
            sstr}, callback, asyncState);
    }

    public string Endsetcustomersmr(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }

    /// <summary>
    /// Another sid, arg, func lookup; func is passed through without validation.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/getdepotsmr", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string getdepotsmr(string sid, string arg, int func)
    {
      object[] objArray = this.Invoke("getdepotsmr", new object[] {
            sid,
            arg,
            func});
      return ((string)(objArray[0]));
    }

    public System.IAsyncResult Begingetdepotsmr(string sid, string arg, int func, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("getdepotsmr", new object[] {
            sid,
            arg,
            func}, callback, asyncState);
    }

    public string Endgetdepotsmr(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }

    /// <summary>
    /// Sends a depot payload string with the sid and returns the service's reply string.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/setdepotsmr", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string setdepotsmr(string sid, string sstr)
    {
      object[] objArray = this.Invoke("setdepotsmr", new object[] {
            sid,
            sstr});
      return ((string)(objArray[0]));
    }

    public System.IAsyncResult Beginsetdepotsmr(string sid, string sstr, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("setdepotsmr", new object[] {
            sid,
            sstr}, callback, asyncState);
    }

    public string Endsetdepotsmr(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }

    /// <summary>
    /// Uses the same three-parameter lookup shape, and the result comes back as a single string.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/getlabelformatfile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string getlabelformatfile(string sid, string arg, int func)
    {
      object[] objArray = this.Invoke("getlabelformatfile", new object[] {
            sid,
            arg,
            func});
      return ((string)(objArray[0]));
    }

    public System.IAsyncResult Begingetlabelformatfile(string sid, string arg, int func, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("getlabelformatfile", new object[] {
            sid,
            arg,
            func}, callback, asyncState);
    }

    public string Endgetlabelformatfile(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }

    /// <summary>
    /// Takes only the sid; any decoding of the returned text is left to the caller.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/getlogo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string getlogo(string sid)
    {
      object[] objArray = this.Invoke("getlogo", new object[] {
            sid});
      return ((string)(objArray[0]));
    }

    public System.IAsyncResult Begingetlogo(string sid, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("getlogo", new object[] {
            sid}, callback, asyncState);
    }

    public string Endgetlogo(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }
    
    /// <summary>
    /// Takes no parameters, so, like Hello_World, it sends only an empty wrapper element.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/geteltrontestlabel", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string geteltrontestlabel()
    {
      // An empty array is passed because the operation declares no arguments.
      object[] objArray = this.Invoke("geteltrontestlabel", new object[0]);
      return ((string)(objArray[0]));
    }
    
    public System.IAsyncResult Begingeteltrontestlabel(System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("geteltrontestlabel", new object[0], callback, asyncState);
    }
    
    public string Endgeteltrontestlabel(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }
    
    /// <summary>
    /// Does not take a sid; the whole request is carried in the single llabelstr string.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/getlabel", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string getlabel(string llabelstr)
    {
      // The string is wrapped in the request exactly as given.
      object[] objArray = this.Invoke("getlabel", new object[] {
            llabelstr});
      return ((string)(objArray[0]));
    }
    
    public System.IAsyncResult Begingetlabel(string llabelstr, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("getlabel", new object[] {
            llabelstr}, callback, asyncState);
    }
    
    public string Endgetlabel(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }
    
    /// <summary>
    /// Takes the same single string as getlabel but calls a different operation name, so the two
    /// can return different text for the same input.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/getlabelxml", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string getlabelxml(string llabelstr)
    {
      object[] objArray = this.Invoke("getlabelxml", new object[] {
            llabelstr});
      return ((string)(objArray[0]));
    }
    
    public System.IAsyncResult Begingetlabelxml(string llabelstr, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("getlabelxml", new object[] {
            llabelstr}, callback, asyncState);
    }
    
    public string Endgetlabelxml(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }
    
    /// <summary>
    /// Yet another single-string operation; it shares getlabelxml's signature but sends a different
    /// action and element name.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/ffgetlabelxml", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string ffgetlabelxml(string llabelstr)
    {
      object[] objArray = this.Invoke("ffgetlabelxml", new object[] {
            llabelstr});
      return ((string)(objArray[0]));
    }
    
    public System.IAsyncResult Beginffgetlabelxml(string llabelstr, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("ffgetlabelxml", new object[] {
            llabelstr}, callback, asyncState);
    }
    
    public string Endffgetlabelxml(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }
    
    /// <summary>
    /// Sends three strings, in the order sid, kkind, ttext. Swapping any two of them would still
    /// compile, because all three are strings.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/set_configfile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string set_configfile(string sid, string kkind, string ttext)
    {
      // The array order here fixes the child-element order in the request.
      object[] objArray = this.Invoke("set_configfile", new object[] {
            sid,
            kkind,
            ttext});
      return ((string)(objArray[0]));
    }
    
    public System.IAsyncResult Beginset_configfile(string sid, string kkind, string ttext, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("set_configfile", new object[] {
            sid,
            kkind,
            ttext}, callback, asyncState);
    }
    
    public string Endset_configfile(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }
    
    /// <summary>
    /// Has the same three-string shape as set_configfile, except that the third value is the param2
    /// argument.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/get_configfile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string get_configfile(string sid, string kkind, string param2)
    {
      // param2 is sent as the third child element, right after kkind.
      object[] objArray = this.Invoke("get_configfile", new object[] {
            sid,
            kkind,
            param2});
      return ((string)(objArray[0]));
    }
    
    public System.IAsyncResult Beginget_configfile(string sid, string kkind, string param2, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("get_configfile", new object[] {
            sid,
            kkind,
            param2}, callback, asyncState);
    }
    
    public string Endget_configfile(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }
    
    /// <summary>
    /// Takes only the sid and returns the reply as a string; any conversion to bytes is left to the
    /// caller.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/get_Rijndaelkey", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string get_Rijndaelkey(string sid)
    {
      object[] objArray = this.Invoke("get_Rijndaelkey", new object[] {
            sid});
      return ((string)(objArray[0]));
    }
    
    public System.IAsyncResult Beginget_Rijndaelkey(string sid, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("get_Rijndaelkey", new object[] {
            sid}, callback, asyncState);
    }
    
    public string Endget_Rijndaelkey(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }
    
    /// <summary>
    /// Same shape as get_Rijndaelkey; the two are separate operations, each returning its own
    /// string.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/get_RijndaelIV", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string get_RijndaelIV(string sid)
    {
      object[] objArray = this.Invoke("get_RijndaelIV", new object[] {
            sid});
      return ((string)(objArray[0]));
    }
    
    public System.IAsyncResult Beginget_RijndaelIV(string sid, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("get_RijndaelIV", new object[] {
            sid}, callback, asyncState);
    }
    
    public string Endget_RijndaelIV(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }
    
    /// <summary>
    /// Sends the sid and an ff string and returns a string reply.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/get_carrier", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string get_carrier(string sid, string ff)
    {
      object[] objArray = this.Invoke("get_carrier", new object[] {
            sid,
            ff});
      return ((string)(objArray[0]));
    }
    
    public System.IAsyncResult Beginget_carrier(string sid, string ff, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("get_carrier", new object[] {
            sid,
            ff}, callback, asyncState);
    }
    
    public string Endget_carrier(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }
    
    /// <summary>
    /// The set counterpart of get_carrier, with the identical two-string parameter list.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/set_carrier", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string set_carrier(string sid, string ff)
    {
      object[] objArray = this.Invoke("set_carrier", new object[] {
            sid,
            ff});
      return ((string)(objArray[0]));
    }
    
    public System.IAsyncResult Beginset_carrier(string sid, string ff, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("set_carrier", new object[] {
            sid,
            ff}, callback, asyncState);
    }
    
    public string Endset_carrier(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }

    /// <summary>
    /// Sends three strings, in the order sid, sqlstr, ergname; each is forwarded as text exactly as
    /// given.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/get_datasetmr", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string get_datasetmr(string sid, string sqlstr, string ergname)
    {
      // The order of the array entries fixes which value the service reads as each parameter.
      object[] objArray = this.Invoke("get_datasetmr", new object[] {
            sid,
            sqlstr,
            ergname});
      return ((string)(objArray[0]));
    }

    public System.IAsyncResult Beginget_datasetmr(string sid, string sqlstr, string ergname, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("get_datasetmr", new object[] {
            sid,
            sqlstr,
            ergname}, callback, asyncState);
    }

    public string Endget_datasetmr(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }

    /// <summary>
    /// This is the only operation here with four parameters: sid, sqlstr, sstr and ttablename, sent
    /// in that order.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/set_datasetmr", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string set_datasetmr(string sid, string sqlstr, string sstr, string ttablename)
    {
      // All four values go into one request, so they are delivered together or not at all.
      object[] objArray = this.Invoke("set_datasetmr", new object[] {
            sid,
            sqlstr,
            sstr,
            ttablename});
      return ((string)(objArray[0]));
    }

    /// <summary>
    /// The asynchronous form takes the same four values, ahead of the callback and state.
    /// </summary>
    public System.IAsyncResult Beginset_datasetmr(string sid, string sqlstr, string sstr, string ttablename, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("set_datasetmr", new object[] {
            sid,
            sqlstr,
            sstr,
            ttablename}, callback, asyncState);
    }

    public string Endset_datasetmr(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }

    /// <summary>
    /// Sends a sequence name with the sid and returns the service's reply as a string, not as a
    /// number.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/get_next_seqvalue", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string get_next_seqvalue(string sid, string seqname)
    {
      object[] objArray = this.Invoke("get_next_seqvalue", new object[] {
            sid,
            seqname});
      return ((string)(objArray[0]));
    }

    public System.IAsyncResult Beginget_next_seqvalue(string sid, string seqname, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("get_next_seqvalue", new object[] {
            sid,
            seqname}, callback, asyncState);
    }

    public string Endget_next_seqvalue(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }

    /// <summary>
    /// Sends the sid and one text argument to the service's execute operation and returns its
    /// string reply.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/sqlexec", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string sqlexec(string sid, string sqlstrmr)
    {
      object[] objArray = this.Invoke("sqlexec", new object[] {
            sid,
            sqlstrmr});
      return ((string)(objArray[0]));
    }

    public System.IAsyncResult Beginsqlexec(string sid, string sqlstrmr, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("sqlexec", new object[] {
            sid,
            sqlstrmr}, callback, asyncState);
    }

    public string Endsqlexec(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }

    /// <summary>
    /// Uses the same sid, arg, func lookup shape as the other get...mr operations.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/getnummernkreisemr", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string getnummernkreisemr(string sid, string arg, int func)
    {
      object[] objArray = this.Invoke("getnummernkreisemr", new object[] {
            sid,
            arg,
            func});
      return ((string)(objArray[0]));
    }

    public System.IAsyncResult Begingetnummernkreisemr(string sid, string arg, int func, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("getnummernkreisemr", new object[] {
            sid,
            arg,
            func}, callback, asyncState);
    }

    public string Endgetnummernkreisemr(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }

    /// <summary>
    /// The set counterpart of getnummernkreisemr, sending one payload string.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/setnummernkreisemr", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string setnummernkreisemr(string sid, string sstr)
    {
      object[] objArray = this.Invoke("setnummernkreisemr", new object[] {
            sid,
            sstr});
      return ((string)(objArray[0]));
    }

    public System.IAsyncResult Beginsetnummernkreisemr(string sid, string sstr, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("setnummernkreisemr", new object[] {
            sid,
            sstr}, callback, asyncState);
    }

    public string Endsetnummernkreisemr(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }

    /// <summary>
    /// Sends a file name with the sid and returns the reply as one string, not as a stream or a
    /// byte array.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/get_file", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string get_file(string sid, string fname)
    {
      object[] objArray = this.Invoke("get_file", new object[] {
            sid,
            fname});
      return ((string)(objArray[0]));
    }

    public System.IAsyncResult Beginget_file(string sid, string fname, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("get_file", new object[] {
            sid,
            fname}, callback, asyncState);
    }

    public string Endget_file(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }

    /// <summary>
    /// Sends the name and the contents in the same request, so large contents make the request body
    /// grow accordingly.
    /// </summary>
    [SoapDocumentMethod("http://tempuri.org/set_file", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
    public string set_file(string sid, string fname, string inhalt)
    {
      // The order is sid, fname, inhalt; the contents string goes last.
      object[] objArray = this.Invoke("set_file", new object[] {
            sid,
            fname,
            inhalt});
      return ((string)(objArray[0]));
    }

    public System.IAsyncResult Beginset_file(string sid, string fname, string inhalt, System.AsyncCallback callback, object asyncState)
    {
      return this.BeginInvoke("set_file", new object[] {
            sid,
            fname,
            inhalt}, callback, asyncState);
    }

    public string Endset_file(System.IAsyncResult asyncResult)
    {
      object[] objArray = this.EndInvoke(asyncResult);
      return ((string)(objArray[0]));
    }
    
    /// <summary>
    /// Makes the unit class's type initializer run before cs5svc is first used, so whatever that
    /// unit sets up exists before any call. RunClassConstructor has no effect if that initializer
    /// has already run.
    /// </summary>
    static cs5svc()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::cs5svc1.Units.cs5svc1).TypeHandle);
    }
    
    /// <summary>
    /// A nested class-reference object that describes cs5svc and can create instances of it without
    /// naming the type at the call site.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class Meta : Borland.Delphi.TClass
    {
      /// <summary>
      /// The shared singleton, assigned once by the static constructor below.
      /// </summary>
      public static cs5svc.Meta Instance;
      
      public Meta()
      {
        // The inherited field records which type this object describes.
        this.FInstanceTypeHandle = typeof(cs5svc).TypeHandle;
      }
      
      /// <summary>
      /// Runs in this order: Instance is created first, then cs5svc's static constructor is forced,
      /// which in turn forces the unit's initializer. Touching Meta.Instance therefore initializes
      /// the whole chain.
      /// </summary>
      static Meta()
      {
        Instance = new cs5svc.Meta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(cs5svc).TypeHandle);
      }
      
      /// <summary>
      /// Each call returns a separate client aimed at the default Url. The method is virtual, so a
      /// derived meta class can return a different client.
      /// </summary>
      public virtual object CreateInstance()
      {
        return new cs5svc();
      }
    }
  }
}
