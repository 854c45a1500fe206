/*
 * Builds query strings for a paged records/references query endpoint, fetches each page over the
 * shared connection and deserializes it into typed records or references. Public finders compose a
 * type, format and filter string and pass it to QueryEntity when exactly one match is wanted, or
 * to QueryEntityList for all matches. Both go through GetQueryResultList, which loops over pages
 * using GetQueryResultsPage and GetQueryResponse. Parsers for each result shape are built once,
 * kept in m_queryResultSerializersMap and reused across calls. Initialize must run first to set
 * the connection and base URL; until then GetQueryResponse sends nothing and returns null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using System.Net.Http;
using Microsoft.Http.Headers;
using vCloudSchema_31;


namespace vCloudSDKWrapper {
   /// <summary>
   /// Holds only the connection, the base URL and the parser cache. The cache Dictionary is read
   /// and written without any locking.
   /// </summary>
   internal class vCloudQueries {

      /// <summary>
      /// Set by Initialize. GetQueryResponse returns null while it is null, and the reference and
      /// record helpers read its IsConnectedToSytemOrg flag to choose between admin and tenant
      /// query types.
      /// </summary>
      private vCloudConnection m_connection = null;
      private vCloudUtils m_utils = null;
      /// <summary>
      /// Base query endpoint. GetQueryResponse appends each query string to it and adds a '?' when
      /// the caller's string lacks one.
      /// </summary>
      private string m_queryUrl = "";

      /// <summary>
      /// Keyed by GetKeyToSerializerMap, with one XmlSerializer for each distinct combination of
      /// result type, element name, element type, field and root name. Each serializer is created
      /// on first use and reused afterwards.
      /// </summary>
      private Dictionary<string, XmlSerializer> m_queryResultSerializersMap = new Dictionary<string, XmlSerializer>();

      /// <summary>
      /// Initialize a new instance of the <see cref="vCloudQueries" /> class.
      /// </summary>
      /// <param name="connection">The connection.</param>
      /// <param name="utils">The utilities.</param>
      /// <param name="queryUrl">The query URL.</param>
      public bool Initialize(vCloudConnection connection, vCloudUtils utils, string queryUrl)
      {
         // Always returns true and checks none of the arguments, so a null connection only shows
         // up later, when GetQueryResponse returns null.
         m_connection = connection;
         m_utils = utils;
         m_queryUrl = queryUrl;
         return true;
      }

      /// <summary>
      /// Gets the query response.
      /// </summary>
      /// <param name="queryString">The query string.</param>
      /// <returns></returns>
      private Microsoft.Http.HttpResponseMessage GetQueryResponse(string queryString)
      {
         // Without a connection no request is made; GetQueryResultsPage treats the null the same
         // way as a failed page.
         if(m_connection == null)
            return null;

         string urlString = m_queryUrl;
         // Lets callers pass either '?type=...' or 'type=...'. For example,
         // 'type=adminOrgNetwork&format=records' becomes the base URL plus
         // '?type=adminOrgNetwork&format=records'. GetQueryResultList has already appended the
         // page parameter by this point.
         if(!queryString.StartsWith("?"))
            urlString += "?";
         urlString += queryString;

         // The caller owns the returned response and disposes it; GetQueryResultsPage does so
         // through its using block.
         return m_connection.GetUrl(urlString);
      }

      /// <summary>
      /// Fetches one page and deserializes it into a container T, either QueryResultRecordsType or
      /// ReferencesType, whose elementField array ('Record' or 'Reference') is declared with a base
      /// element type. The override tells the serializer which concrete element name and type to
      /// expect in that array. Any exception, including network or XML errors, is logged and turned
      /// into null, so callers cannot tell a parse error from a missing connection.
      /// </summary>
      private T GetQueryResultsPage<T>(string queryString, string elementName, Type elementType, string elementField, string rootName)
         where T : vCloudSchema_31.ContainerType
      {
         // from string to XML
         try 
         {
            // get the query results as an HTTP response
            using(Microsoft.Http.HttpResponseMessage httpResponse = GetQueryResponse(queryString))
            {
                

               // Null here means GetQueryResponse had no connection to send the request on.
               if (httpResponse == null)
                  return null;

               // Built on every call, but it is only used when a new serializer has to be
               // constructed further down.
               XmlAttributeOverrides xmlAttributeOverrides = new XmlAttributeOverrides();

               // we need to specify the XML root name for a serializer because the
               // actual root element for the document will vary depending on the query 
               // that generated the XML. This XmlAttributeOverrides maps a plain
               // type to a rooted class. Even though we instantiated 
               // the serializer with typeof(T), without this rootname
               // directive, the derived class will get serialized as it's base class
               if(!String.IsNullOrEmpty(rootName))
               {
                  XmlAttributes xmlRootAttributes = new XmlAttributes();
                  XmlRootAttribute xmlRoot = new XmlRootAttribute(rootName);
                  // The root element is matched only in this namespace. A document whose root lies
                  // in another namespace fails to deserialize and ends in the catch below.
                  xmlRoot.Namespace = "http://www.vmware.com/vcloud/v1.5";
                  xmlRootAttributes.XmlRoot = xmlRoot;
                  // Applied to the container type T. For example, rootName 'VAppReferences' lets a
                  // ReferencesType be read from a document whose root element is VAppReferences.
                  // With an empty rootName no root override is added and the type's own mapping
                  // applies.
                  xmlAttributeOverrides.Add(typeof(T), xmlRootAttributes);
               }

               XmlAttributes xmlAttributes = new XmlAttributes();
               // Maps the XML element name to a concrete type, for example 'AdminVMRecord' to
               // QueryResultAdminVMRecordType. Items in the array then deserialize as that derived
               // type rather than as the declared base type.
               XmlElementAttribute xmlElementAttribute = new XmlElementAttribute(elementName, elementType);
               xmlAttributes.XmlElements.Add(xmlElementAttribute);
               // elementField must name a member of T ('Record' or 'Reference' as passed by
               // GetQueryResultList). Otherwise building the serializer throws, and the page comes
               // back as null through the catch.
               xmlAttributeOverrides.Add(typeof(T), elementField, xmlAttributes);
               // try to use the cached serializer to avoid error and memory leak
               string serializerKey = GetKeyToSerializerMap(typeof(T), elementName, elementType, elementField, rootName);
               XmlSerializer serializer = null;
               // The presence check must come before Add, because Dictionary.Add throws on a
               // duplicate key.
               if(!m_queryResultSerializersMap.Keys.Contains(serializerKey))
               {
                  serializer = new XmlSerializer(typeof(T), xmlAttributeOverrides);
                  m_queryResultSerializersMap.Add(serializerKey, serializer);
               }
               else
               {
                  serializer = m_queryResultSerializersMap[serializerKey];
               }

               // get the result page and return it
               T resultPage = (T)httpResponse.Content.ReadAsXmlSerializable(serializer);

               // The using block disposes the response only after deserialization has read its
               // content.
               return resultPage;
            } // using
         }
         catch (Exception ex)
         {
            // The null return makes GetQueryResultList abandon the whole multi-page query, not
            // just this page.
            vCloudLogger.error("Exception - {0}", ex.ToString());
            return null;
         }
      }

      /// <summary>
      /// Joins five parts with '+', in this order: result type, element name, element type, field
      /// and root name. An empty rootName leaves an empty last part, so record queries without a
      /// root produce keys ending in '+'.
      /// </summary>
      private string GetKeyToSerializerMap(Type resultType, string elementName, Type elementType, string elementField, string rootName)
      {
         // Type names come from Type.ToString, which includes the namespace, so same-named types
         // in different namespaces get different keys.
         List<string> keyItems = new List<string>()
         {
            resultType.ToString(),
            elementName,
            elementType.ToString(),
            elementField,
            rootName
         };
         return String.Join("+", keyItems);
      }

      /// <summary>
      /// Gets the query results as a List 
      /// </summary>
      /// <param name="queryString">The query string.</param>
      /// <param name="elementName">Name of the DataType of the elements returned in the results</param>
      /// <param name="elementType">The element type.</param>
      /// <returns>null on error
      /// list of items on sucess</returns>       
      private List<object> GetQueryResultList(string queryString, string elementName, Type elementType, string xmlRootName = "")
      {
         // Pages are numbered from 1. The loop requests page 1, then the page after the one the
         // server reports, until the collected count reaches the server's total. Example: a total
         // of 45 with 25 per page fetches page 1 (25 items, next page 2), then page 2 (20 items,
         // 45 collected), then stops.
         int page = 1; // first page
         long totalRecords = 0;
         List<object> itemList = new List<object>();
         do 
         {
            // queryString already carries the type, format and filters, so the page number is
            // appended with '&'.
            string pageQueryString = String.Format("{0}&page={1}", queryString, page);
            // Chooses the container by element type: record types are read into
            // QueryResultRecordsType through its Record array, reference types into ReferencesType
            // through Reference. A type derived from neither fetches nothing and leaves
            // totalRecords at 0. The loop then ends after one pass, and the empty list returns
            // null below.
            if(typeof(vCloudSchema_31.QueryResultRecordType).IsAssignableFrom(elementType))
            {
               vCloudSchema_31.QueryResultRecordsType resultsPage = null;
               resultsPage = GetQueryResultsPage<vCloudSchema_31.QueryResultRecordsType>(pageQueryString, elementName, elementType, "Record", xmlRootName);
               // If any page fails, items gathered from earlier pages are discarded and the whole
               // query returns null. A page without a Record array holds no more results.
               if(resultsPage == null)
                  return null; // failure
               if(resultsPage.Record == null)
                  break;

               // save the totals from the first query - remember XML results
               // aren't modified once retrieved from the web
               totalRecords = resultsPage.total;
               // results array is opaque because type isn't known at compile time
               itemList.AddRange(resultsPage.Record);
               // set the page index from the results - set page to an out of bounds
               // page and check what the result indicates the page should be
               page = resultsPage.page+1;         
            }
            else if(typeof(vCloudSchema_31.ReferenceType).IsAssignableFrom(elementType))
            {
               vCloudSchema_31.ReferencesType referencesPage = null;
               referencesPage = GetQueryResultsPage<vCloudSchema_31.ReferencesType>(pageQueryString, elementName, elementType, "Reference", xmlRootName);
               // Same rule for reference pages: a failed page fails the whole query, and a page
               // without a Reference array ends it.
               if(referencesPage == null)
                  return null; // failure
               if(referencesPage.Reference == null)
                  break;

               // save the totals from the first query - remember XML results
               // aren't modified once retrieved from the web
               totalRecords = referencesPage.total;
               // results array is opaque because type isn't known at compile time
               itemList.AddRange(referencesPage.Reference);
               // set the page index from the results - set page to an out of bounds
               // page and check what the result indicates the page should be
               page = referencesPage.page+1;         
            }
         } while(itemList.Count < totalRecords);

         // Zero items is logged and returned as an empty list. QueryEntityList turns that into
         // true with a null output, while QueryEntity turns it into false.
         if(itemList.Count == 0)
         {
            vCloudLogger.error("No Results returned for query {0}", queryString);
            return itemList;
         }

         return itemList;
      }

      /// <summary>
      /// Gets the query results as System.Array
      /// </summary>
      /// <param name="queryString">The query string.</param>
      /// <param name="elementName">Name of the element.</param>
      /// <param name="elementType">Type of query</param>
      /// <returns>null on error
      /// System.Array object on success </returns>
      private object[] GetQueryResultsArray(string queryString, string elementName, Type elementType, string xmlRootName = "")
      {
         // Converts the paged list to an array. A null from GetQueryResultList, which means a
         // failure, passes through unchanged.
         List<object> itemList = GetQueryResultList(queryString, elementName, elementType, xmlRootName);

         if (itemList == null)
            return null;
         return itemList.ToArray();
      }

      /// <summary>
      /// Gets the first query result
      /// </summary>
      /// <param name="queryString">The query string.</param>
      /// <param name="elementName">Name of the element type.</param>
      /// <param name="elementType">Name of the query</param>
      /// <returns>null on error
      /// single object onsuccess</returns>
      private object GetOneQueryResult(string queryString, string elementName, Type elementType, string xmlRootName)
      {
         // A failure gives null and no results an empty array; both give null here.
         object[] queryResults = GetQueryResultsArray(queryString, elementName, elementType, xmlRootName);

         if (queryResults == null || queryResults.Length == 0)
            return null;

         // Several matches count as a failure rather than one being picked. So single-result
         // finders such as QueryAdminVMByName return false when two VMs share a name.
         if (queryResults.Length > 1)
         {
            vCloudLogger.error("Query returned multiple results, one was expected");
            return null;
         }

         return queryResults[0];
      }

      /// <summary>
      /// Unfiltered list of every admin org VDC record. It returns true with a null array when none
      /// exist.
      /// </summary>
      public bool QueryAdminOrgVdcList(out vCloudSchema_31.QueryResultAdminVdcRecordType[] returnAdminVdcList)
      {
         string queryString = "?type=adminOrgVdc&format=records";

         return QueryEntityList<vCloudSchema_31.QueryResultAdminVdcRecordType>(queryString, "AdminVdcRecord", out returnAdminVdcList); 
      }

      public bool QueryAdminOrgVdcByName(string vdcName, out vCloudSchema_31.QueryResultAdminVdcRecordType adminVdc)
      {
         // The name is percent-escaped with Uri.EscapeDataString, and filterEncoded=true marks the
         // filter values as encoded. A name containing ';' or ')' therefore stays a single value
         // instead of breaking the filter syntax.
         string queryString = String.Format("?type=adminOrgVdc&format=records&filter=(name=={0})&filterEncoded=true", Uri.EscapeDataString(vdcName));

         return QueryEntity<vCloudSchema_31.QueryResultAdminVdcRecordType>(queryString, "AdminVdcRecord", out adminVdc, "");
      }

      public bool QueryAdminOrgVdcByName(string orgName, string vdcName, out vCloudSchema_31.QueryResultAdminVdcRecordType adminVdc)
      {
         // Both conditions, joined by ';', must match: the VDC name and its owning organization
         // name, each escaped.
         string queryString = String.Format("?type=adminOrgVdc&format=records&filter=(name=={0};orgName=={1})&filterEncoded=true", Uri.EscapeDataString(vdcName), Uri.EscapeDataString(orgName));

         return QueryEntity<vCloudSchema_31.QueryResultAdminVdcRecordType>(queryString, "AdminVdcRecord", out adminVdc, "");
      }

      public bool QueryOrgVdcByName(string orgName, string vdcName, out vCloudSchema_31.QueryResultOrgVdcRecordType vdc)
      {
         // Uses the tenant-side orgVdc type rather than adminOrgVdc, so elements are read as
         // OrgVdcRecord.
         string queryString = String.Format("?type=orgVdc&format=records&filter=(name=={0};orgName=={1})&filterEncoded=true", Uri.EscapeDataString(vdcName), Uri.EscapeDataString(orgName));

         return QueryEntity<vCloudSchema_31.QueryResultOrgVdcRecordType>(queryString, "OrgVdcRecord", out vdc, "");
      }

      public bool QueryOrgVdcByName(string vdcName, out vCloudSchema_31.QueryResultOrgVdcRecordType vdc)
      {
         // Name only, so VDCs with the same name in different organizations make GetOneQueryResult
         // report multiple results, and this returns false.
         string queryString = String.Format("?type=orgVdc&format=records&filter=(name=={0})&filterEncoded=true", Uri.EscapeDataString(vdcName));

         return QueryEntity<vCloudSchema_31.QueryResultOrgVdcRecordType>(queryString, "OrgVdcRecord", out vdc, "");
      }

      // Query AdminVAppList records into an array
      public bool QueryAdminVAppList(out vCloudSchema_31.QueryResultAdminVAppRecordType[] returnAdminVAppList)
      {
         // query adminvApp across VAs 
         string queryString = "?type=adminVApp&format=records";

         // No filter, so every page of adminVApp records is gathered into a single array.
         return QueryEntityList<vCloudSchema_31.QueryResultAdminVAppRecordType>(queryString, "AdminVAppRecord", out returnAdminVAppList);
      }

      // record for given org name
      public bool QueryOrgByName(string orgname, out vCloudSchema_31.QueryResultOrgRecordType org)
      {
         // Exact-name organization lookup. The name is escaped and must match exactly one
         // organization.
         string queryString = String.Format("?type=organization&format=records&filter=(name=={0})&filterEncoded=true", Uri.EscapeDataString(orgname));

         return QueryEntity<vCloudSchema_31.QueryResultOrgRecordType>(queryString, "OrgRecord", out org, "");
      }

      // Query QueryResultAdminVdcRecordType vdc for given org name
      public bool QueryAdminOrgVdcList(string orgName, out vCloudSchema_31.QueryResultAdminVdcRecordType[] adminVdcList)
      {
         // VDCs filtered by the name of their owning organization; true with a null array when
         // that organization has none.
         string queryString =
               String.Format("?type=adminOrgVdc&format=records&filter=(orgName=={0})&filterEncoded=true", Uri.EscapeDataString(orgName));

         return QueryEntityList<vCloudSchema_31.QueryResultAdminVdcRecordType>(queryString, "AdminVdcRecord", out adminVdcList);
      }

      // Query AdminUser for given org reference
      public bool QueryAdminOrgUserList(vCloudSchema_31.QueryResultOrgRecordType org, out vCloudSchema_31.QueryResultAdminUserRecordType[] adminUserList)
      {
         // query user across orgs
         string queryString =
             String.Format("?type=adminUser&format=records&filter=(org=={0})", org.href);

         // org.href goes into the filter unescaped and without filterEncoded, so it is sent
         // exactly as held in the record.
         return QueryEntityList<vCloudSchema_31.QueryResultAdminUserRecordType>(queryString, "AdminUserRecord", out adminUserList);
      }

      // Query all admin org network records
      public bool QueryAdminOrgNetworkList(out vCloudSchema_31.QueryResultAdminOrgNetworkRecordType[] networkList)
      {
         // query network across orgs
         string queryString = String.Format("type=adminOrgNetwork&format=records");

         // The query string has no leading '?'; GetQueryResponse adds it before sending.
         return QueryEntityList<vCloudSchema_31.QueryResultAdminOrgNetworkRecordType>(queryString, "AdminOrgNetworkRecord", out networkList);
      }

      public bool QueryAdminOrgNetworkListByOrg(string orgHref, out vCloudSchema_31.QueryResultAdminOrgNetworkRecordType[] record)
      {
         // query network for the org
         string queryString = String.Format("?type=adminOrgNetwork&format=records&filter=(org=={0})", orgHref);

         // Matches networks by the organization's href, which is inserted as given.
         return QueryEntityList<vCloudSchema_31.QueryResultAdminOrgNetworkRecordType>(queryString, "AdminOrgNetworkRecord", out record);
      }

      // query Admin network record given the network name and the org href
      public bool QueryAdminOrgNetworkByNameAndOrg(string name, string orgHref, out vCloudSchema_31.QueryResultAdminOrgNetworkRecordType record)
      {
         // Only the name is escaped; orgHref is inserted as given.
         string queryString = String.Format("?type=adminOrgNetwork&format=records&filter=(name=={0};org=={1})&filterEncoded=true", Uri.EscapeDataString(name), orgHref);

         return QueryEntity<vCloudSchema_31.QueryResultAdminOrgNetworkRecordType>(queryString, "AdminOrgNetworkRecord", out record, "");
      }

      // Query AdminVAppList records that match a container vdc
      public bool QueryAdminVAppList(vCloudSchema_31.QueryResultAdminVdcRecordType adminVdc,
                                     out vCloudSchema_31.QueryResultAdminVAppRecordType[] returnAdminVAppList)
      {
         // query vapp across VDC
         string queryString =
            String.Format("?type=adminVApp&format=records&fields=name&filter=(vdc=={0};isExpired==false)",
                          adminVdc.href);

         // Restricted to non-expired vApps in the given VDC, identified by its href. fields=name
         // limits the requested columns.
         return QueryEntityList<vCloudSchema_31.QueryResultAdminVAppRecordType>(queryString, "AdminVAppRecord",out returnAdminVAppList);
      }

      // Query AdminVAppNetworkList records that match a vApp 
      public bool QueryAdminVAppNetworkList(vCloudSchema_31.QueryResultAdminVAppRecordType adminVapp,
                                            out vCloudSchema_31.QueryResultAdminVAppNetworkRecordType[] adminNetworkList)
      {
         // query networks in the VApp
         string queryString =
             String.Format("?type=adminVAppNetwork&fields=name,vappName,vApp&format=records&filter=(vApp=={0})",
                           adminVapp.href);

         // Networks are matched by the vApp's href, and only the name, vappName and vApp columns
         // are requested.
         return QueryEntityList<vCloudSchema_31.QueryResultAdminVAppNetworkRecordType>(
            queryString, "AdminVAppNetworkRecord",out adminNetworkList);
      }

      // Query AdminVAppList records that match a vAppname and vdcname
      public bool QueryAdminVAppByName(string vAppName, string vdcName,
                                       out vCloudSchema_31.QueryResultAdminVAppRecordType returnAdminVApp)
      {
         // query a specific vapp across VDC using vAppname and vdcname
         string queryString = String.Format("?type=adminVApp&format=records&filter=(name=={0};vdcName=={1})&filterEncoded=true",
                                Uri.EscapeDataString(vAppName), Uri.EscapeDataString(vdcName));

         // vApp names can repeat across VDCs, so the VDC name narrows the match. Two matches still
         // produce false.
         return QueryEntity<vCloudSchema_31.QueryResultAdminVAppRecordType>(
            queryString, "AdminVAppRecord", out returnAdminVApp,"");      
      }

      // Query AdminVAppTemplateList records that match a vAppTemplateName
      public bool QueryAdminVAppTemplateByName(string vAppTemplateName,
                                               out vCloudSchema_31.QueryResultAdminVAppTemplateRecordType returnAdminVAppTemplate)
      {
         string queryString = String.Format("?type=adminVAppTemplate&format=records&filter=(name=={0})&filterEncoded=true",
                                Uri.EscapeDataString(vAppTemplateName));

         // Template lookup by escaped name across all VDCs; more than one match gives false.
         return QueryEntity<vCloudSchema_31.QueryResultAdminVAppTemplateRecordType>(queryString, "AdminVAppTemplateRecord",
                                        out returnAdminVAppTemplate,"");
      }

      // Query Admin VM List records into an array
      public bool QueryAdminVMList(out vCloudSchema_31.QueryResultAdminVMRecordType[] returnAdminVMList)
      {
         // query vm across VAs
         string queryString = "?type=adminVM&format=records";

         // Unfiltered list of all VM records across every page.
         return QueryEntityList<vCloudSchema_31.QueryResultAdminVMRecordType>(queryString, "AdminVMRecord", out returnAdminVMList);
      }

      // Query all AdminVMList records that match a vmName
      public bool QueryAdminVMByName(string vmName, out vCloudSchema_31.QueryResultAdminVMRecordType returnAdminVM)
      {
         // query a specific VM across VAs
         string queryString =
            String.Format("?type=adminVM&format=records&filter=(name=={0})&filterEncoded=true", Uri.EscapeDataString(vmName));

         // Fails when the name is absent or shared by several VMs.
         return QueryEntity<vCloudSchema_31.QueryResultAdminVMRecordType>(queryString, "AdminVMRecord", out returnAdminVM,"");
      }

      // Query AdminVM record given the href (vcd href of vm)
      public bool QueryAdminVMByHref(string url, out vCloudSchema_31.QueryResultAdminVMRecordType returnAdminVM)
      {
         // query record using href
         string queryString =
            String.Format("?type=adminVM&format=records&filter=(href=={0})", url);

         // url is compared against the href column exactly as given, without escaping.
         return QueryEntity<vCloudSchema_31.QueryResultAdminVMRecordType>(queryString, "AdminVMRecord", out returnAdminVM, "");
      }

      // Query AdminVM record given the moref of vm in vcenter
      // vCenterServer name is used to find the right vcenter
      public bool QueryAdminVMByMoref(string vCenterServerName, string moref, out vCloudSchema_31.QueryResultAdminVMRecordType returnAdminVM)
      {
         // Cleared first, so every early false return leaves the out value null.
         returnAdminVM = null;
         if(String.IsNullOrEmpty(vCenterServerName))
         {
            vCloudLogger.error("Unable to locate details of VCenter. VCenter name not specified");
            return false;
         }

         if(String.IsNullOrEmpty(moref))
         {
            vCloudLogger.error("Unable to locate details of VM. VM moref not specified");
            return false;
         }

         vCloudSchema_31.QueryResultVirtualCenterRecordType vCenter = null;
         // Resolves the vCenter through the fallback chain in QueryVCenterRecord. Its href then
         // scopes the moref to that vCenter in the filter below.
         if(!QueryVCenterRecord(vCenterServerName, out vCenter))
         {
            vCloudLogger.error("Unable to locate details of VCenter with name - {0}", vCenterServerName);
            return false;
         }

         // query record using moref && vCenter href
         string queryString =
            String.Format("?type=adminVM&format=records&filter=(moref=={0};vc=={1})", moref, vCenter.href);

         // moref and the vCenter href are inserted unescaped; both must match for the single
         // result.
         return QueryEntity<vCloudSchema_31.QueryResultAdminVMRecordType>(queryString, "AdminVMRecord", out returnAdminVM, "");
      }

      // Query AdminVM record given the moref of vm in vcenter
      // vCenterServer name is used to find the right vcenter
      // orgname is used to find the vm
      public bool QueryAdminVMByMoref(string vCenterServerName, string orgName, string moref, out vCloudSchema_31.QueryResultAdminVMRecordType returnAdminVM)
      {
         // Same flow as the two-argument overload, with the organization as an extra required
         // input and filter condition.
         returnAdminVM = null;
         if(String.IsNullOrEmpty(vCenterServerName))
         {
            vCloudLogger.error("Failed to locate details of VCenter. VCenter name not specified");
            return false;
         }

         if(String.IsNullOrEmpty(orgName))
         {
            vCloudLogger.error("Failed to locate details of Org. Org name not specified");
            return false;
         }

         if(String.IsNullOrEmpty(moref))
         {
            vCloudLogger.error("Failed to locate details of VM. VM moref not specified");
            return false;
         }

         vCloudSchema_31.QueryResultVirtualCenterRecordType vCenter = null;
         // Resolves the vCenter before the organization, so a missing vCenter is reported even
         // when the organization name is also wrong.
         if(!QueryVCenterRecord(vCenterServerName, out vCenter))
         {
            vCloudLogger.error(
               "Failed to locate details of VCenter with name - {0}", vCenterServerName);
            return false;
         }

         vCloudSchema_31.QueryResultOrgRecordType org = null;
         // The organization is resolved by exact name through QueryOrgRecord, and its href becomes
         // a third filter condition.
         if(!QueryOrgRecord(orgName, out org))
         {
            vCloudLogger.error(
               "Failed to locate details of Org with name - {0}", orgName);
            return false;
         }

         // query record using moref && vCenter href && orgHref
         string queryString =
            String.Format("?type=adminVM&format=records&filter=(moref=={0};vc=={1};org=={2})", moref, vCenter.href, org.href);

         // All three values (moref, vCenter href and org href) are inserted as given.
         return QueryEntity<vCloudSchema_31.QueryResultAdminVMRecordType>(queryString, "AdminVMRecord", out returnAdminVM, "");
      }

      // Query org record given the orgname (vcd orgname)
      private bool QueryOrgRecord(string orgName, out vCloudSchema_31.QueryResultOrgRecordType record)
      {
         // query org record using orgname
         // record name
         string queryString = String.Format("type=organization&format=records&filter=(name=={0})&filterEncoded=true", Uri.EscapeDataString(orgName));

         // The query string lacks '?', which GetQueryResponse completes. Otherwise this is the
         // same query as QueryOrgByName.
         return QueryEntity<vCloudSchema_31.QueryResultOrgRecordType>(queryString, "OrgRecord", out record, "");
      }

      // Query AdminVM record given the vmname and moref (vcd moref of vm)
      public bool QueryAdminVMByNameAndMoref(string vmName, string moref,
                                             out vCloudSchema_31.QueryResultAdminVMRecordType returnAdminVM)
      {
         // query a specific vm using vmName and moref across VAs
         string queryString =
            String.Format("?type=adminVM&format=records&filter=(name=={0};moref=={1})&filterEncoded=true",
                          Uri.EscapeDataString(vmName), moref);

         // vmName is escaped but moref is inserted as given.
         return QueryEntity<vCloudSchema_31.QueryResultAdminVMRecordType>(queryString, "AdminVMRecord", out returnAdminVM, "");
      }

      //Query VirtualCenter records into an array
      public bool QueryVCenterList(out vCloudSchema_31.QueryResultVirtualCenterRecordType[] returnvCenterList)
      {
         // query across vcenters in vCD
         string queryString = "?type=virtualCenter&format=records&filter=(isEnabled==true)";

         // Only enabled vCenters are listed, so the fallback search in QueryVCenterRecord never
         // matches a disabled one.
         return QueryEntityList<vCloudSchema_31.QueryResultVirtualCenterRecordType>(queryString, "VirtualCenterRecord", out returnvCenterList);
      }

      // Query virtualCenter record given the vc name 
      private bool QueryVCenterByName(string vCenterName,
                                      out vCloudSchema_31.QueryResultVirtualCenterRecordType returnVCenter)
      {
         // query record using vCenter name
         string queryString =
            String.Format("?type=virtualCenter&format=records&filter=(name=={0})&filterEncoded=true", Uri.EscapeDataString(vCenterName));

         // First strategy of QueryVCenterRecord: an exact match on the escaped name.
         return QueryEntity<vCloudSchema_31.QueryResultVirtualCenterRecordType>(queryString, "VirtualCenterRecord", out returnVCenter, "");
      }

      // Query virtualCenter record given the vc url 
      private bool QueryVCenterByUrl(string vCenterUrl,
                                     out vCloudSchema_31.QueryResultVirtualCenterRecordType returnVCenter)
      {
         // query record using vCenter url
         string queryString =
            String.Format("?type=virtualCenter&format=records&filter=(url=={0})", vCenterUrl);

         // The URL is inserted unescaped and must equal the stored url column exactly, including
         // the port and the '/sdk' path.
         return QueryEntity<vCloudSchema_31.QueryResultVirtualCenterRecordType>(queryString, "VirtualCenterRecord", out returnVCenter, "");
      }

      // Query virtualCenter record given vCenter name
      public bool QueryVCenterRecord(string name, out vCloudSchema_31.QueryResultVirtualCenterRecordType record)
      {
         // query by name first
         if(QueryVCenterByName(name, out record))
            return true;

         // construct URL and query by URL
         List<string> vCenterUrls = ConstructVCenterUrl(name);
         foreach(string vCenterUrl in vCenterUrls)
         {
            if(QueryVCenterByUrl(vCenterUrl, out record))
               return true;
         }

         List<string> vCenterHostNames = new List<string>();
         foreach(string vCenterUrl in vCenterUrls)
         {
            // Extracts the host from each candidate so the list search ignores scheme, port and
            // path. Both 'vc01' candidates give the host 'vc01'.
            Uri uri = new Uri(vCenterUrl);
            vCenterHostNames.Add(uri.GetComponents(UriComponents.Host, UriFormat.UriEscaped));
         }

         vCloudLogger.debugLow("could not find vCenter [{0}] using name/url queries, searching list", name);
         // fall back to searching entire list for comparable name/url
         vCloudSchema_31.QueryResultVirtualCenterRecordType[] queryResults = null;
         if(QueryVCenterList(out queryResults) && queryResults != null)
         {
            foreach(vCloudSchema_31.QueryResultVirtualCenterRecordType result in queryResults)
            {
               Uri resultUri = new Uri(result.url);
               string resultHostName = resultUri.GetComponents(UriComponents.Host, UriFormat.UriEscaped);
               foreach(string vCenterHostName in vCenterHostNames)
               {
                  if(String.Compare(result.name, name, true) == 0 || String.Compare(resultHostName, vCenterHostName, true) == 0)
                  {
                     record = result;
                     return true;
                  }
               }
            }
            // last chance - there is exactly one vCenter configured
            if(queryResults.Length == 1)
            {
               // Reached only when no name or host matched. With exactly one enabled vCenter it is
               // returned anyway; the mismatch is logged at error level, but the method still
               // returns true.
               record = queryResults[0];
               vCloudLogger.error("vCenter name [{0}] did not match [{1}], but it is the only vCenter configured in vCloud", 
                                  name, record.name);
               return true;
            }
         }

         // record is null here, because each failed QueryEntity call reset it to default.
         return false;
      }

      // Constructs the vcenter url from vcenter name. 
      // the vcenter name is expected to be the hostname. 
      // New in VMware 1.5 - if port is not appended we must also try 443
      private List<string> ConstructVCenterUrl(string vCenterName)
      {
         List<string> vCenterUrlList = new List<string>();
         vCenterUrlList.Add("https://" + vCenterName + "/sdk");
         if(!vCenterName.Contains(":"))
         {
            vCenterUrlList.Add("https://" + vCenterName + ":443/sdk");
         }

         return vCenterUrlList;
      }

      // Query AdminVM record using the name and container
      public bool QueryAdminVMByNameInContainer<T>(string vmName, T container, out vCloudSchema_31.QueryResultAdminVMRecordType returnAdminVM)
         where T : vCloudSchema_31.EntityType
      {
         // query VM using vmName in the given container
         string queryString = String.Format(
            "?type=adminVM&format=records&filter=(name=={0};container=={1})&filterEncoded=true",
            Uri.EscapeDataString(vmName), container.href);

         // container may be any EntityType, since only its href is used. The name is escaped; the
         // href is not.
         return QueryEntity<vCloudSchema_31.QueryResultAdminVMRecordType>(queryString, "AdminVMRecord", out returnAdminVM, "");
      }

      // get the user by name using the org reference
      public bool GetUserByName(string name, vCloudSchema_31.OrgType org,
                                out vCloudSchema_31.QueryResultAdminUserRecordType record)
      {
         string queryString =
            String.Format("?type=adminUser&format=records&filter=(name=={0};org=={1})&filterEncoded=true",
                          Uri.EscapeDataString(name), org.href);

         // The user name is escaped and the organization href is inserted as given. Both must
         // match exactly one user.
         return QueryEntity<vCloudSchema_31.QueryResultAdminUserRecordType>(queryString, "AdminUserRecord", out record, "");
      }

      // get the user by org reference
      public bool GetUsersByOrg(string orgHref, out vCloudSchema_31.QueryResultAdminUserRecordType[] record)
      {
         string queryString =
            String.Format("?type=adminUser&format=records&filter=(org=={0})", orgHref);

         // Lists all admin users of the organization identified by orgHref; true with a null array
         // when there are none.
         return QueryEntityList<vCloudSchema_31.QueryResultAdminUserRecordType>(queryString, "AdminUserRecord", out record);
      }


      // get the groups by using the org reference
      public bool GetGroupsByOrg(string orgHref, out vCloudSchema_31.QueryResultAdminGroupRecordType[] record)
      {
         string queryString =
            String.Format("?type=adminGroup&format=records&filter=(org=={0})", orgHref);

         // Same pattern as GetUsersByOrg, for groups.
         return QueryEntityList<vCloudSchema_31.QueryResultAdminGroupRecordType>(queryString, "AdminGroupRecord", out record);
      }


      /// <summary>
      /// Single-result wrapper: it returns true only when exactly one match was found and that
      /// match casts to T. Zero results, several results, a failed page or a failed cast all return
      /// false, with entity left at default(T).
      /// </summary>
      private bool QueryEntity<T>(string query, string elementName, out T entity, string xmlRootName = "")
      {
         entity = default(T);
         try
         {
            entity = (T)GetOneQueryResult(query, elementName, typeof(T), xmlRootName);
            if(entity == null)
               return false;
         }
         catch (Exception ex)
         {
            vCloudLogger.error("Exception - {0}", ex.ToString());
            return false;
         }
         return true;
      }

      /// <summary>
      /// Array overload. It returns true with a null output when there are no results, and false
      /// when a page failed or an exception reaches it, so callers must check the output for null
      /// even when it returns true.
      /// </summary>
      private bool QueryEntityList<T>(string queryString, string elementName, out T[] entityList)
      {
         entityList = null;
         try
         {
            object[] entities = GetQueryResultsArray(queryString, elementName, typeof(T));
            if(entities == null)
               return false;
            if(entities.Length == 0)
               return true;
            // Array.ConvertAll casts each boxed item. These casts hold because typeof(T) was
            // passed down as the element type used for deserialization.
            entityList = Array.ConvertAll(entities, item => (T)item);
         }
         catch(Exception ex)
         {
            vCloudLogger.error("Exception - {0}", ex.ToString());
            return false;
         }
         return true;
      }

      /// <summary>
      /// List overload used by the reference helpers and the VM and vApp record helpers. Unlike the
      /// array overload, it forwards a root name for documents whose root is not the default
      /// records container. An empty result also gives true with a null output.
      /// </summary>
      private bool QueryEntityList<T>(string queryString, string elementName, out List<T> entityList, string rootName = "")
      {
         entityList = null;
         try
         {
            List<object> entities = GetQueryResultList(queryString, elementName, typeof(T), rootName);
            if(entities == null)
               return false;

            // No results give true with a null output.
            if(!entities.Any())
               return true;

            // convert the List<object> to List<T>
            entityList = entities.Select(item => (T)item).ToList();
         }
         catch(Exception ex)
         {
            vCloudLogger.error("Exception - {0}", ex.ToString());
            return false;
         }
         return true;
      }

      // Query AdminVM record given the id (vcd id of vm)
      public bool QueryAdminVMByID(string id, out vCloudSchema_31.QueryResultAdminVMRecordType returnAdminVM)
      {
         // query record using id
         string queryString =
                  String.Format("?type=adminVM&format=records&filter=(id=={0})", id);

         // id is inserted unescaped into an exact match on the id column.
         return QueryEntity<vCloudSchema_31.QueryResultAdminVMRecordType>(queryString, "AdminVMRecord", out returnAdminVM, "");
      }

      // Query resource pool record given the VDC Name
      public bool QueryResourcePoolRelationForVDC(string vdcName,
                                                  out vCloudSchema_31.QueryResultOrgVdcResourcePoolRelationRecordType retResGroup)
      {
         // Two-step lookup: first the VDC by escaped name in idrecords format, then the resource
         // pool relation filtered by that VDC's id. Every path that returns false leaves the
         // output null.
         retResGroup = null;
         vCloudSchema_31.QueryResultAdminVdcRecordType[] adminVdc = null;

         // query VDC using vdcName
         string queryString = String.Format(
            "?type=adminOrgVdc&format=idrecords&filter=(name=={0})&filterEncoded=true",
            Uri.EscapeDataString(vdcName));

         if(QueryEntityList<vCloudSchema_31.QueryResultAdminVdcRecordType>(queryString, "AdminVdcRecord", out adminVdc))
         {
            // When several VDCs share the name, only the first returned is used. A non-null array
            // always has at least one element, because empty results come back as null.
            if(adminVdc != null && adminVdc[0] != null)
            {
               queryString = String.Format("?type=orgVdcResourcePoolRelation&format=idrecords&filter=(vdc=={0})",
                  adminVdc[0].id);

               vCloudSchema_31.QueryResultOrgVdcResourcePoolRelationRecordType[] resGroup = null;
               if(QueryEntityList<vCloudSchema_31.QueryResultOrgVdcResourcePoolRelationRecordType>(queryString,
                                                                                                   "OrgVdcResourcePoolRelationRecord", out resGroup))
               {
                  // Likewise, only the first relation is returned when the VDC has several.
                  if(resGroup != null && resGroup[0] != null)
                  {
                     retResGroup = resGroup[0];
                     return true;
                  }
               }
            }
         }

         return false;
      }

      /// <summary>
      /// Despite the parameter name, the value is compared with the href column, so a full href is
      /// expected.
      /// </summary>
      public bool QueryStorageProfileByGuid(string guid, out vCloudSchema_31.QueryResultAdminOrgVdcStorageProfileRecordType storageProfile)
      {
         // vcd href of storage profile
         // construct a query
         string queryString =
            String.Format("?type=adminOrgVdcStorageProfile&format=records&filter=(href=={0})", guid);

         // issue query
         return QueryEntity<vCloudSchema_31.QueryResultAdminOrgVdcStorageProfileRecordType>(queryString, "AdminOrgVdcStorageProfileRecord",
                                                               out storageProfile, "");
      }

      // query the admin storage profile record given the moref and vdcname
      public bool QueryStorageProfileByMoref(string moref, string vdcname, out vCloudSchema_31.QueryResultAdminOrgVdcStorageProfileRecordType storageProfile)
      {
         // The moref is used as given; vdcname is escaped and sent with the filterEncoded flag.
         string queryString =
            String.Format("?type=adminOrgVdcStorageProfile&format=records&filter=(storageProfileMoref=={0};vdcName=={1})&filterEncoded=true", moref, Uri.EscapeDataString(vdcname));

         // issue query
         return QueryEntity<vCloudSchema_31.QueryResultAdminOrgVdcStorageProfileRecordType>(queryString, "AdminOrgVdcStorageProfileRecord",
                                                               out storageProfile, "");
      }

      // query the storage profile reference given the moref and vdcname
      public bool QueryStorageProfileRefByMoref(string moref, string vdcname, out vCloudSchema_31.ReferenceType storageProfile)
      {
         // construct a query
         string queryString =
            String.Format("?type=adminOrgVdcStorageProfile&format=references&filter=(storageProfileMoref=={0};vdcName=={1})&filterEncoded=true", moref, Uri.EscapeDataString(vdcname));

         // issue query
         return QueryEntity<vCloudSchema_31.ReferenceType>(queryString, "AdminOrgVdcStorageProfileReference",
                                                               out storageProfile, "AdminOrgVdcStorageProfileReferences");
      }

      /// <summary>
      /// gets available storage profiles for the vdc
      /// </summary>
      /// <param name="vdcRef">the href of the vdc</param>
      /// <param name="storageProfiles">the admin storage profiles object</param>
      /// <returns></returns>
      public bool QueryStorageProfilesForVDC(string vdcRef, out vCloudSchema_31.QueryResultAdminOrgVdcStorageProfileRecordType[] storageProfiles)
      {
         // construct a query
         string queryString =
            String.Format("?type=adminOrgVdcStorageProfile&format=records&filter=(vdc=={0})", vdcRef);

         // issue query
         return QueryEntityList<vCloudSchema_31.QueryResultAdminOrgVdcStorageProfileRecordType>(queryString, "AdminOrgVdcStorageProfileRecord",
                                                                                                out storageProfiles);
      }

      /// <summary>
      /// The filter already has parentheses and GetFilterParams wraps it again, giving
      /// '&amp;filter=((vdc==href;isExpired==false))'. No filterEncoded flag is added, since the
      /// href is not escaped.
      /// </summary>
      public List<vCloudSchema_31.ReferenceType> QueryVappRefsInVDC(vCloudSchema_31.ReferenceType vdcRef)
      {
         string filter = String.Format("(vdc=={0};isExpired==false)", vdcRef.href);
         filter = GetFilterParams(filter, "", false);
         return QueryVappRefs(filter);
      }

      /// <summary>
      /// With vdcName 'dev' and org 'org1', the filter becomes
      /// '&amp;filter=(vdcName==dev;isExpired==false;org==org1)&amp;filterEncoded=true'. The org
      /// value itself is appended unescaped.
      /// </summary>
      public List<vCloudSchema_31.ReferenceType> QueryVappRefsByVDCName(string vdcName, string org = "")
      {
         string filter = String.Format("vdcName=={0};isExpired==false", Uri.EscapeDataString(vdcName));
         filter = GetFilterParams(filter, org, true);
         return QueryVappRefs(filter);
      }

      /// <summary>
      /// Same shape as QueryVappRefsByVDCName, matching the escaped vApp name instead.
      /// </summary>
      public List<vCloudSchema_31.ReferenceType> QueryVappRefsByName(string vAppName, string org = "")
      {
         string filter = String.Format("name=={0};isExpired==false", Uri.EscapeDataString(vAppName));
         filter = GetFilterParams(filter, org, true);
         return QueryVappRefs(filter);
      }

      /// <summary>
      /// Uses the admin vApp type when connected to the system org and the tenant vApp type
      /// otherwise; the element and root names are the same for both. No results give an empty
      /// list; null comes back when a page failed or QueryEntityList caught an exception.
      /// </summary>
      private List<vCloudSchema_31.ReferenceType> QueryVappRefs(string queryFilter = "")
      {
         // pick type based on the org context we are in
         string queryString = (m_connection.IsConnectedToSytemOrg ? "?type=adminVApp" : "?type=vApp") + "&format=references";

         List<vCloudSchema_31.ReferenceType> references;

         if(QueryEntityList<vCloudSchema_31.ReferenceType>(queryString + queryFilter, "VAppReference",
                                                             out references, "VAppReferences"))
            return references ?? (new List<vCloudSchema_31.ReferenceType>());
         return null;
      }

      /// <summary>
      /// Here org is an href, added as a second condition before GetFilterParams. GetFilterParams
      /// is called with no org, so it appends nothing further.
      /// </summary>
      public List<vCloudSchema_31.ReferenceType> QueryOrgRefsByName(string orgName, string org = "")
      {
         string filter = String.Format("name=={0}", Uri.EscapeDataString(orgName));
         if(!String.IsNullOrEmpty(org))
            filter += String.Format(";href=={0}", org);
         filter = GetFilterParams(filter, "", true);
         return QueryOrgRefs(filter);
      }

      /// <summary>
      /// Without an org href the query is unfiltered and returns references for every organization
      /// the query returns.
      /// </summary>
      public List<vCloudSchema_31.ReferenceType> QueryOrgRefsByHref(string org = "")
      {
         string filter = "";
         if(!String.IsNullOrEmpty(org))
         {
            filter = "&filter=(href=={0})";
            filter = String.Format(filter, org);
         }
         return QueryOrgRefs(filter);
      }

      /// <summary>
      /// Organization references have no admin/tenant split, so the type string is fixed. Empty and
      /// failed results are reported as in QueryVappRefs.
      /// </summary>
      private List<vCloudSchema_31.ReferenceType> QueryOrgRefs(string queryFilter = "")
      {
         string queryString = "?type=organization" + "&format=references";

         List<vCloudSchema_31.ReferenceType> references;

         if(QueryEntityList<vCloudSchema_31.ReferenceType>(queryString + queryFilter, "OrgReference",
                                                             out references, "OrgReferences"))
            return references ?? (new List<vCloudSchema_31.ReferenceType>());
         return null;
      }

      /// <summary>
      /// Matches VMs whose container is the vApp's href; the href is unescaped and no filterEncoded
      /// flag is sent.
      /// </summary>
      public List<vCloudSchema_31.ReferenceType> QueryVMRefsInVApp(vCloudSchema_31.ReferenceType vApp)
      {
         string filter = String.Format("container=={0}", vApp.href);
         filter = GetFilterParams(filter, "", false);
         return QueryVMRefs(filter);
      }

      /// <summary>
      /// Uses the admin or tenant VM type according to the connection, with the same empty-list and
      /// null rules as QueryVappRefs.
      /// </summary>
      private List<vCloudSchema_31.ReferenceType> QueryVMRefs(string queryFilter = "")
      {
         // pick type based on the org context we are in
         string queryString = (m_connection.IsConnectedToSytemOrg ? "?type=adminVM" : "?type=vm") + "&format=references";

         List<vCloudSchema_31.ReferenceType> references;

         if(QueryEntityList<vCloudSchema_31.ReferenceType>(queryString + queryFilter, "VMReference",
                                                           out references, "VMReferences"))
            return references ?? (new List<vCloudSchema_31.ReferenceType>());
         return null;
      }

      /// <summary>
      /// Excludes template VMs and deleted VMs. T must match what QueryVMRecords produces for the
      /// connection: QueryResultAdminVMRecordType, or a base of it, in the system org, and
      /// QueryResultVMRecordType otherwise.
      /// </summary>
      public List<T> QueryVMRecordsByStoragePolicy<T>(string storagePolicy, string org = "") where T : vCloudSchema_31.QueryResultRecordType
      {
         string filter = String.Format("storageProfileName=={0};isVAppTemplate==false;isDeleted==false", Uri.EscapeDataString(storagePolicy));
         filter = GetFilterParams(filter, org, true);
         return QueryVMRecords<T>(filter);
      }

      /// <summary>
      /// The parameter named wildcard is escaped and sent as the value of the name condition, with
      /// the same exclusions and org suffix as the storage policy search.
      /// </summary>
      public List<T> QueryVMRecordsByName<T>(string wildcard, string org = "") where T : vCloudSchema_31.QueryResultRecordType
      {
         string filter = String.Format("name=={0};isVAppTemplate==false;isDeleted==false", Uri.EscapeDataString(wildcard));
         filter = GetFilterParams(filter, org, true);
         return QueryVMRecords<T>(filter);
      }

      /// <summary>
      /// Matches the guestOs column, escaped, with the same template and deleted exclusions.
      /// </summary>
      public List<T> QueryVMRecordsByOS<T>(string wildcard, string org = "") where T : vCloudSchema_31.QueryResultRecordType
      {
         string filter = String.Format("guestOs=={0};isVAppTemplate==false;isDeleted==false", Uri.EscapeDataString(wildcard));
         filter = GetFilterParams(filter, org, true);
         return QueryVMRecords<T>(filter);
      }

      /// <summary>
      /// Builds the whole '&amp;filter=(container=...)' itself rather than using GetFilterParams,
      /// so template and deleted VMs are not excluded here.
      /// </summary>
      public List<T> QueryVMRecordsByVapp<T>(string vappHref) where T : vCloudSchema_31.QueryResultRecordType
      {
         string filter = "&filter=(container=={0})";
         filter = String.Format(filter, vappHref);
         return QueryVMRecords<T>(filter);
      }

      /// <summary>
      /// Tries a plain metadata match first, then the same query on the SYSTEM metadata domain.
      /// Example: tag 'env' with value 'prod' first sends
      /// '&amp;fields=metadata:env&amp;filter=(metadata:env==prod)&amp;filterEncoded=true'. The tag
      /// value is escaped; the tag name is not.
      /// </summary>
      public List<T> QueryVMRecordsByMetadataTag<T>(string tagName, string tagValue) where T : vCloudSchema_31.QueryResultRecordType
      {
         List<T> records = null;
         string filter = "&fields=metadata:{0}&filter=(metadata:{0}=={1})&filterEncoded=true";
         filter = String.Format(filter, tagName, Uri.EscapeDataString(tagValue ?? ""));
         records = QueryVMRecords<T>(filter);

         // Both null (failure) and an empty list (no matches) trigger the SYSTEM fallback. Its
         // result is returned as it comes, even if it is also empty or null.
         if(records == null || records.Count() == 0)
         {
            filter = "&fields=metadata@SYSTEM:{0}&filter=(metadata@SYSTEM:{0}=={1})&filterEncoded=true";
            filter = String.Format(filter, tagName, Uri.EscapeDataString(tagValue ?? ""));
            records = QueryVMRecords<T>(filter);
         }

         return records;
      }

      /// <summary>
      /// Returns null when QueryEntityList failed, an empty list when no VMs matched, and otherwise
      /// the records cast to T. The Cast runs during ToList, outside any try, so an incompatible T
      /// throws InvalidCastException to the caller.
      /// </summary>
      private List<T> QueryVMRecords<T>(string queryFilter) where T : vCloudSchema_31.QueryResultRecordType
      {
         List<T> records = null;

         // pick type based on the org context we are in
         string queryString = (m_connection.IsConnectedToSytemOrg ? "?type=adminVM" : "?type=vm") + "&format=records";
         // The query type chosen above and the element name and record class chosen here must
         // agree, for example adminVM with AdminVMRecord. Both are decided from the same
         // connection flag.
         if(m_connection.IsConnectedToSytemOrg)
         {
            List<vCloudSchema_31.QueryResultAdminVMRecordType> vms;
            if(QueryEntityList<vCloudSchema_31.QueryResultAdminVMRecordType>(
               queryString + queryFilter,
               "AdminVMRecord", out vms))
               records = vms != null ? vms.Cast<T>().ToList() : new List<T>();
         }
         else
         {
            List<vCloudSchema_31.QueryResultVMRecordType> vms;
            if(QueryEntityList<vCloudSchema_31.QueryResultVMRecordType>(
               queryString + queryFilter, "VMRecord",
               out vms))
               records = vms != null ? vms.Cast<T>().ToList() : new List<T>();
         }

         return records;
      }

      /// <summary>
      /// Returns the first match, or null when the query failed or matched nothing. The href is
      /// inserted unescaped.
      /// </summary>
      public T QueryVappRecordByHref<T>(string vAppHref) where T : vCloudSchema_31.QueryResultRecordType
      {
         string filter = String.Format("&filter=(href=={0})", vAppHref);
         List<T> records = QueryVAppRecords<T>(filter);
         if(records != null)
            return records.FirstOrDefault();
         return default(T);
      }

      /// <summary>
      /// Same pattern as QueryVMRecords, for vApps: adminVApp with AdminVAppRecord in the system
      /// org, and vApp with VAppRecord otherwise.
      /// </summary>
      private List<T> QueryVAppRecords<T>(string queryFilter = "") where T : vCloudSchema_31.QueryResultRecordType
      {
         List<T> records = null;

         // pick type based on the org context we are in
         string queryString = (m_connection.IsConnectedToSytemOrg ? "?type=adminVApp" : "?type=vApp") + "&format=records";
         if(m_connection.IsConnectedToSytemOrg)
         {
            List<vCloudSchema_31.QueryResultAdminVAppRecordType> vApps;
            if(QueryEntityList<vCloudSchema_31.QueryResultAdminVAppRecordType>(
                  queryString + queryFilter,
                  "AdminVAppRecord", out vApps))
               records = vApps != null ? vApps.Cast<T>().ToList() : new List<T>();
         }
         else
         {
            List<vCloudSchema_31.QueryResultVAppRecordType> vApps;
            if(QueryEntityList<vCloudSchema_31.QueryResultVAppRecordType>(
                  queryString + queryFilter, "VAppRecord",
                  out vApps))
               records = vApps != null ? vApps.Cast<T>().ToList() : new List<T>();
         }

         return records;
      }

      /// <summary>
      /// Appends ';org==' plus the org value inside the parentheses, then wraps everything in
      /// '&amp;filter=(...)'. Example: ('name==web', 'org1', true) gives
      /// '&amp;filter=(name==web;org==org1)&amp;filterEncoded=true'; ('name==web', '', false) gives
      /// '&amp;filter=(name==web)'.
      /// </summary>
      private string GetFilterParams(string queryFilter, string orgFilter = "", bool filterEncoded = false)
      {
         // org filter will typically be the org name - provides unique string filter across tenants
         if(!String.IsNullOrEmpty(orgFilter))
            queryFilter = queryFilter + ";org==" + (orgFilter);
         queryFilter = String.Format("&filter=({0})", queryFilter);
         if(filterEncoded)
            queryFilter += "&filterEncoded=true";
         return queryFilter;
      }
   }
}
