/*
 * Builds vCloud Director query URLs from a resource type, a format and a filter, sends each as a
 * GET through the stored connection, and turns the XML reply into schema record or reference
 * objects. The public adapters format a filter string and then call QueryEntity, which expects
 * exactly one match, or QueryEntityList. Both go through GetQueryResultList, which asks for one
 * page after another until it holds the total the server reports. Each page goes through
 * GetQueryResultsPage, which maps the repeated child elements onto the container's Record or
 * Reference field with a cached XmlSerializer. Initialize must run first. Failures are logged and
 * come back as false or null, not as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using Microsoft.Http;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Reflection;

using vCloudLogger=vCloudSDKWrapper.vCloudLogger;

namespace vCloudSDKWrapper
{
   /// <summary>
   /// Keeps the connection, the base query URL and a per-instance cache of serializers. The cache
   /// and the connection's system-org flag are the only state that carries from one query to the
   /// next.
   /// </summary>
   class vCloudQueries
    {
      /// <summary>
      /// Set by Initialize. Used to send the GET requests, and read by the record and reference
      /// wrappers to choose between admin and tenant query types.
      /// </summary>
      vCloudConnection m_connection = null;
      vCloudUtils      m_utils = null;
      /// <summary>
      /// The base query endpoint. Every query string is appended to it, with a "?" added when the
      /// query string lacks one.
      /// </summary>
      string m_queryUrl = "";
      /// <summary>
      /// Maps a key from GetKeyToSerializerMap to an XmlSerializer built with matching overrides.
      /// Building a serializer with XmlAttributeOverrides is costly, so each key is built once per
      /// instance and reused on later pages and queries.
      /// </summary>
      private Dictionary<string, XmlSerializer> m_queryResultSerializersMap = new Dictionary<string, XmlSerializer>();

      /// <summary>
      /// Only stores the three references and always returns true. Nothing is checked here, so a
      /// null connection shows up later as failed queries.
      /// </summary>
      public bool Initialize(vCloudConnection connection, vCloudUtils utils, string queryUrl)
      {
         m_connection = connection;
         m_utils = utils;
         m_queryUrl = queryUrl;
         
         return true;
      }

      #region Query Helpers
      /// <summary>
      /// Returns null when Initialize has not supplied a connection, and the caller treats that as
      /// a failed page. For example, base "…/query" with
      /// "type=adminOrgNetwork&amp;format=records&amp;page=1" gives
      /// "…/query?type=adminOrgNetwork&amp;format=records&amp;page=1". A query string that already
      /// starts with "?" is appended unchanged.
      /// </summary>
      private HttpResponseMessage GetQueryResponse(string queryString)
      {
         if (m_connection == null)
            return null;
      
         string url = m_queryUrl;
         
         if (!queryString.StartsWith("?")) url += "?";
         url += queryString;

         return m_connection.GetUrl(url);
      }
      /// <summary>
      /// T is the outer container and elementField is the member of T that receives the repeated
      /// elements, either "Record" or "Reference". elementName and elementType say which child tag
      /// to read and what type to build from it. rootName, when given, replaces T's root element
      /// name. Returns null on a null response or on any exception, which is logged, so callers
      /// cannot tell a transport error from a parse error.
      /// </summary>
      private T GetQueryResultsPage<T>(string queryString, string elementName, Type elementType, string elementField, string rootName) where T : vCloudSchema_31.ContainerType
      {
         try
         {
            // GetQueryResponse applies the queryString to m_queryUrl and returns an
            // HttpResponseMessage containing the query from vCD.
            // We need to close down the HttpResponseMessage when done, so do a "using' .
            using (HttpResponseMessage queryResponse = GetQueryResponse(queryString))
            {
               if (queryResponse == null)
                  return null;

               // For most types of query, vCD will return one or more XML objects of type <T>.
               // For example: applying the query "?type=adminVM&format=records&filter=(name==myVMName)"
               // will return an XML object like following
               //
               //<QueryResultRecords>		<-- this is the outer container, mapped to T
               //  <AdminVMRecord .../>		<-- this is the result we actually want, mapped to elementName
               //  <AdminVMRecord ..../>	<-- this is the result we actually want, mapped to elementName
               //</QueryResultRecords>
               //
               // This boilerplate code tells XmlSerializer to ignore the <QueryResultRecords> container
               // and just deserialize each of the <AdminVMRecord> to type "elementType", which is 
               // the object we actually look for.
               // Note that we initialize the map only once for perfomance benefits.

               XmlAttributeOverrides xOvers = new XmlAttributeOverrides();
               
               // An empty rootName keeps T's own root mapping, which is what the records format
               // uses. The reference queries pass names such as "VAppReferences" so the
               // differently named root element still binds to T.
               if (!string.IsNullOrEmpty(rootName))
               {
                  XmlAttributes rootAttrs = new XmlAttributes();
                  XmlRootAttribute xRoot = new XmlRootAttribute(rootName);
                  // The replacement root is placed in the vCloud 1.5 namespace. A document whose
                  // root is in another namespace will not match this override.
                  xRoot.Namespace = @"http://www.vmware.com/vcloud/v1.5";
                  rootAttrs.XmlRoot = xRoot;
                  xOvers.Add(typeof(T), rootAttrs);
               }

               XmlAttributes attrs = new XmlAttributes();
               // This binds child elements named elementName to elementType inside elementField.
               // Children with any other tag are not collected into that field.
               XmlElementAttribute xElement = new XmlElementAttribute(elementName, elementType);
               attrs.XmlElements.Add(xElement);
               xOvers.Add(typeof(T), elementField, attrs);
               // The overrides above are built on every call, but they are only used when no
               // serializer exists yet for this key.
               string key = GetKeyToSerializerMap(typeof(T), elementName, elementType, elementField, rootName);
               XmlSerializer xSerializer;
               if (!m_queryResultSerializersMap.Keys.Contains(key))
               {
                  xSerializer = new XmlSerializer(typeof(T), xOvers);
                  m_queryResultSerializersMap.Add(key, xSerializer);
               }
               else
                  xSerializer = m_queryResultSerializersMap[key];

               // Reads the response body with the chosen serializer and casts it to T. A body of a
               // different shape throws here, and the catch below turns that into a logged null.
               T results = (T)queryResponse.Content.ReadAsXmlSerializable(xSerializer);
               return results;
            }

         }
         catch (Exception e)
         {
            vCloudLogger.error("Exception - {0}", e.ToString());
            return null;            
         }
      }
      /// <summary>
      /// Joins the five parts with "+", so each combination of container, element name, element
      /// type, field and root gets its own serializer. An empty rootName leaves a trailing "+",
      /// which keeps those keys apart from keys that do set a root.
      /// </summary>
      private string GetKeyToSerializerMap(Type resultType, string elementName, Type elementType, string elementField, string rootName)
      {
         List<string> keyParts = new List<string> { resultType.ToString(), elementName, elementType.ToString(), elementField, rootName };
         return string.Join(@"+", keyParts);
      }

      // This query mechanism loops internally through the pages, and returns all results to consumer as one big List
      private List<object> GetQueryResultList(string queryString, string elementName, Type elementType, string xmlRootName = "")
      {
         // Pages are numbered from 1. totalCount starts at 0, so the loop ends after the first
         // pass unless a page reports a larger total.
         int pageNumber = 1;
         long totalCount = 0;
         // Collects records from every page in order. The list is returned as a whole, or it is
         // discarded when any page fails.
         List<object> accList = new List<object>();

         do
         {
             // Assumes queryString already carries parameters such as type, because page is
             // appended with "&". For example, "?type=adminVM&format=records" becomes
             // "?type=adminVM&format=records&page=1".
             string pagedQueryString = String.Format("{0}&page={1}", queryString, pageNumber);
             
             // Newer API
             if (typeof(vCloudSchema_31.QueryResultRecordType).IsAssignableFrom(elementType))
             {
                 vCloudSchema_31.QueryResultRecordsType results = null;
                 results = GetQueryResultsPage<vCloudSchema_31.QueryResultRecordsType>(pagedQueryString, elementName, elementType, "Record",xmlRootName);
                 // A failed page returns null even after earlier pages succeeded. Callers
                 // therefore see either every result or a failure, never a partial list.
                 if (results == null)
                     return null; // query failed
                 // A page with no matching children leaves Record null, which ends the loop. This
                 // is also how a query with zero matches finishes.
                 if (results.Record == null)
                     break; // no more results

                 // The total is taken again from every page. With 250 records split 100 per page,
                 // the pages give 100, 200 and 250 collected, and the loop stops once 250 is not
                 // less than the total.
                 totalCount = results.total;
                 accList.AddRange(results.Record);

                 // Remember to go to next page
                 pageNumber = results.page + 1;
             }
             else if (typeof(vCloudSchema_31.ReferenceType).IsAssignableFrom(elementType))
             {
                 vCloudSchema_31.ReferencesType results = null;
                 results = GetQueryResultsPage<vCloudSchema_31.ReferencesType>(pagedQueryString, elementName, elementType, "Reference",xmlRootName);
                 if (results == null)
                     return null; // query failed
                 if (results.Reference == null)
                     break; // no more results

                 totalCount = results.total;
                 accList.AddRange(results.Reference);

                 // Remember to go to next page
                 pageNumber = results.page + 1;
             }
             else
                continue;

         }
         while (accList.Count < totalCount);

         // An empty result is logged as an error, but the list is still returned as a non-null
         // value, which callers treat as a successful query with no matches.
         if (accList.Count == 0)
         {
             vCloudLogger.error("No Results returned for query {0}", queryString);
             return accList;
         }

         return accList;
      }
      /// <summary>
      /// Keeps the three outcomes apart: null when the query failed, an empty array when nothing
      /// matched, and otherwise every result across all pages.
      /// </summary>
      private object[] GetQueryResultsArray(string queryString, string elementName, Type elementType, string xmlRootName = "")
      {
         List<object> objList = GetQueryResultList(queryString, elementName, elementType, xmlRootName);           
         if (objList == null)
             return null;

         return objList.ToArray();
      }
      /// <summary>
      /// Returns null when the query failed, when nothing matched, and when more than one record
      /// matched. Only the last case is logged here, so a filter that is too loose shows up as "not
      /// found".
      /// </summary>
      private object GetOneQueryResult(string queryString, string elementName, Type elementType, string xmlRootName)
      {
         object[] results = GetQueryResultsArray(queryString, elementName, elementType, xmlRootName);
         if (results == null || results.Length == 0)
            return null;

         if (results.Length > 1)
         {
            vCloudLogger.error("Query returned multiple results, one was expected");
            return null;
         }

         return results[0];
      }

      #endregion Query Helpers

      #region Query Adapters

      /// <summary>
      /// Lists every admin VDC record, across all pages, with no filter.
      /// </summary>
      public bool QueryAdminOrgVdcList(out vCloudSchema_31.QueryResultAdminVdcRecordType[] returnAdminVdcList)
      {
         string queryString = "?type=adminOrgVdc&format=records";
         return QueryEntityList(queryString, "AdminVdcRecord", out returnAdminVdcList);
      }
      public bool QueryAdminOrgVdcByName(string vdcName, out vCloudSchema_31.QueryResultAdminVdcRecordType adminVdc)
      {
         // The name is escaped with Uri.EscapeDataString and the query sets filterEncoded=true, so
         // a name such as "My VDC" goes out as "My%20VDC". Characters that have meaning in a
         // filter then cannot break it.
         string queryString = string.Format("?type=adminOrgVdc&format=records&filter=(name=={0})&filterEncoded=true", Uri.EscapeDataString(vdcName));
         return QueryEntity(queryString, "AdminVdcRecord", out adminVdc, "");
      }
      public bool QueryAdminOrgVdcByName(string orgName, string vdcName, out vCloudSchema_31.QueryResultAdminVdcRecordType adminVdc)
      {
         // In the filter, ";" joins conditions that must all hold, so the match needs both the VDC
         // name and the org name.
         string queryString = string.Format("?type=adminOrgVdc&format=records&filter=(name=={0};orgName=={1})&filterEncoded=true", Uri.EscapeDataString(vdcName), Uri.EscapeDataString(orgName));
         return QueryEntity(queryString, "AdminVdcRecord", out adminVdc, "");
      }
      public bool QueryOrgVdcByName(string orgName, string vdcName, out vCloudSchema_31.QueryResultOrgVdcRecordType vdc)
      {
         // Tenant-side variant. It uses the orgVdc type and the OrgVdcRecord element instead of
         // the admin ones.
         string queryString = string.Format("?type=orgVdc&format=records&filter=(name=={0};orgName=={1})&filterEncoded=true", Uri.EscapeDataString(vdcName), Uri.EscapeDataString(orgName));
         return QueryEntity(queryString, "OrgVdcRecord", out vdc, "");
      }
      public bool QueryOrgVdcByName(string vdcName, out vCloudSchema_31.QueryResultOrgVdcRecordType vdc)
      {
          string queryString = string.Format("?type=orgVdc&format=records&filter=(name=={0})&filterEncoded=true", Uri.EscapeDataString(vdcName));
          return QueryEntity(queryString, "OrgVdcRecord", out vdc, "");
      }

      /// <summary>
      /// Unfiltered list of admin vApp records across all pages.
      /// </summary>
      public bool QueryAdminVAppList(out vCloudSchema_31.QueryResultAdminVAppRecordType[] returnAdminVAppList)
      {
         string queryString = "?type=adminVApp&format=records";
         return QueryEntityList(queryString, "AdminVAppRecord", out returnAdminVAppList);
      }

      /// <summary>
      /// Needs exactly one organization with this name. None or several both return false.
      /// </summary>
      public bool QueryOrgByName(string orgname, out vCloudSchema_31.QueryResultOrgRecordType org)
      {
          string queryString = string.Format("?type=organization&format=records&filter=(name=={0})&filterEncoded=true", Uri.EscapeDataString(orgname));
          return QueryEntity(queryString, "OrgRecord", out org, "");
      }

      public bool QueryAdminOrgVdcList(string orgName, out vCloudSchema_31.QueryResultAdminVdcRecordType[] adminVdcList)
      {
         // Lists every admin VDC in the named org. The org name is escaped, as the filterEncoded
         // flag expects.
         string queryString = string.Format("?type=adminOrgVdc&format=records&filter=(orgName=={0})&filterEncoded=true", Uri.EscapeDataString(orgName));
         return QueryEntityList(queryString, "AdminVdcRecord", out adminVdcList);
      }

      public bool QueryAdminOrgUserList(vCloudSchema_31.QueryResultOrgRecordType org, out vCloudSchema_31.QueryResultAdminUserRecordType[] adminUserList)
      {
         // Filters by the org record's href, inserted as-is and without filterEncoded. A null org
         // throws before any query is sent.
         string queryString = string.Format("?type=adminUser&format=records&filter=(org=={0})", org.href);
         return QueryEntityList(queryString, "AdminUserRecord", out adminUserList);
      }

      public bool QueryAdminOrgNetworkList(out vCloudSchema_31.QueryResultAdminOrgNetworkRecordType[] networkList)
      {
         // This query string has no leading "?", so GetQueryResponse adds one. string.Format with
         // no arguments returns the text unchanged.
         string queryString = string.Format("type=adminOrgNetwork&format=records");
         return QueryEntityList(queryString, "AdminOrgNetworkRecord", out networkList);
      }
      public bool QueryAdminOrgNetworkListByOrg(string orgHref, out vCloudSchema_31.QueryResultAdminOrgNetworkRecordType[] record)
      {
          // Lists the admin org networks of one org, matched by the org's href as given.
          string queryString = string.Format("?type=adminOrgNetwork&format=records&filter=(org=={0})", orgHref);
          return QueryEntityList(queryString, "AdminOrgNetworkRecord", out record);
      }

      public bool QueryAdminOrgNetworkByNameAndOrg(string name, string orgHref, out vCloudSchema_31.QueryResultAdminOrgNetworkRecordType record)
      {
          // The network name is escaped, but the org href goes into the encoded filter as it is.
          string queryString = string.Format("?type=adminOrgNetwork&format=records&filter=(name=={0};org=={1})&filterEncoded=true", Uri.EscapeDataString(name), orgHref);
          return QueryEntity(queryString, "AdminOrgNetworkRecord", out record, "");
      }


      public bool QueryAdminVAppList(vCloudSchema_31.QueryResultAdminVdcRecordType adminVdc, out vCloudSchema_31.QueryResultAdminVAppRecordType[] returnAdminVAppList)
      {
         // fields=name asks the server for only the name column of each record. isExpired==false
         // leaves out expired vApps in this VDC.
         string queryString = string.Format("?type=adminVApp&format=records&fields=name&filter=(vdc=={0};isExpired==false)", adminVdc.href);
         return QueryEntityList(queryString, "AdminVAppRecord", out returnAdminVAppList);
      }

      public bool QueryAdminVAppNetworkList(vCloudSchema_31.QueryResultAdminVAppRecordType adminVapp, out vCloudSchema_31.QueryResultAdminVAppNetworkRecordType[] adminNetworkList)
      {
         // Limits the columns to name, vappName and vApp, and matches networks by the href of
         // their owning vApp.
         string queryString = string.Format("?type=adminVAppNetwork&fields=name,vappName,vApp&format=records&filter=(vApp=={0})", adminVapp.href);
         return QueryEntityList(queryString, "AdminVAppNetworkRecord", out adminNetworkList);
      }

      public bool QueryAdminVAppByName(string vAppName, string vdcName, out vCloudSchema_31.QueryResultAdminVAppRecordType returnAdminVApp)
      {
         // Requires exactly one vApp with this name inside the VDC with the given name. Both
         // values are escaped.
         string queryString = string.Format("?type=adminVApp&format=records&filter=(name=={0};vdcName=={1})&filterEncoded=true", Uri.EscapeDataString(vAppName), Uri.EscapeDataString(vdcName));
         return QueryEntity(queryString, "AdminVAppRecord", out returnAdminVApp, "");
      }

      public bool QueryAdminVAppTemplateByName(string vAppTemplateName, out vCloudSchema_31.QueryResultAdminVAppTemplateRecordType returnAdminVAppTemplate)
      {
         // Matches templates by name alone, so a name used in more than one catalog gives several
         // results and the method returns false.
         string queryString = string.Format("?type=adminVAppTemplate&format=records&filter=(name=={0})&filterEncoded=true", Uri.EscapeDataString(vAppTemplateName));
         return QueryEntity(queryString, "AdminVAppTemplateRecord", out returnAdminVAppTemplate, "");
      }

      public bool QueryAdminVMList(out vCloudSchema_31.QueryResultAdminVMRecordType[] returnAdminVMList)
      {
         // Unfiltered list of admin VM records across all pages.
         string queryString = "?type=adminVM&format=records";
         return QueryEntityList(queryString, "AdminVMRecord", out returnAdminVMList);
      }

      public bool QueryAdminVMByName(string vmName, out vCloudSchema_31.QueryResultAdminVMRecordType returnAdminVM)
      {
         // Matches by name only. Duplicate VM names anywhere in the system make this return false.
         string queryString = string.Format("?type=adminVM&format=records&filter=(name=={0})&filterEncoded=true", Uri.EscapeDataString(vmName));
         return QueryEntity(queryString, "AdminVMRecord", out returnAdminVM, "");
      }

       public bool QueryAdminVMByHref(string url, out vCloudSchema_31.QueryResultAdminVMRecordType returnAdminVM)
       {
           // Matches one VM by its href, inserted unescaped.
           string queryString = string.Format("?type=adminVM&format=records&filter=(href=={0})",  url);
           return QueryEntity(queryString, "AdminVMRecord", out returnAdminVM, "");
       }

      /// <summary>
      /// Resolves the vCenter name to its record first, because the query filters VMs by the
      /// vCenter's href and not by its name. A moref alone can repeat across vCenters.
      /// </summary>
      public bool QueryAdminVMByMoref(string vCenterServerName, string moref, out vCloudSchema_31.QueryResultAdminVMRecordType returnAdminVM)
      {
         // Assigned up front so the out parameter has a value on every early return below.
         returnAdminVM = null;

         //Find proper instance of VCenter based on name( return false if not found)
         if (string.IsNullOrEmpty(vCenterServerName))
         {
            vCloudLogger.error("Unable to locate details of VCenter. VCenter name not specified");
            return false;
         }
         if (string.IsNullOrEmpty(moref))
         {
            vCloudLogger.error("Unable to locate details of VM. VM moref not specified");
            return false;
         }
         vCloudSchema_31.QueryResultVirtualCenterRecordType vcRecord = null;
         // QueryVCenterRecord may fall back to name matching or to the only configured vCenter.
         // See its comments.
         if (!QueryVCenterRecord(vCenterServerName, out vcRecord))
         {
            vCloudLogger.error("Unable to locate details of VCenter with name - {0}", vCenterServerName);
            return false;
         }

         // Both moref and vCenter href are inserted unescaped, and no filterEncoded flag is set.
         string queryString = string.Format("?type=adminVM&format=records&filter=(moref=={0};vc=={1})", moref, vcRecord.href);
         return QueryEntity(queryString, "AdminVMRecord", out returnAdminVM, "");
      }

      /// <summary>
      /// Same lookup as the three-argument overload, with the match also narrowed to one org's
      /// href. The org is resolved through QueryOrgRecord.
      /// </summary>
      public bool QueryAdminVMByMoref(string vCenterServerName, string orgName, string moref, out vCloudSchema_31.QueryResultAdminVMRecordType returnAdminVM)
      {
         returnAdminVM = null;

         //Find proper instance of VCenter based on name( return false if not found)
         if (string.IsNullOrEmpty(vCenterServerName))
         {
            vCloudLogger.error("Failed to locate details of VCenter. VCenter name not specified");
            return false;
         }
         if (string.IsNullOrEmpty(orgName))
         {
            vCloudLogger.error("Failed to locate details of Org. Org name not specified");
            return false;
         }
         if (string.IsNullOrEmpty(moref))
         {
            vCloudLogger.error("Failed to locate details of VM. VM moref not specified");
            return false;
         }

         vCloudSchema_31.QueryResultVirtualCenterRecordType vcRecord = null;
         if (!QueryVCenterRecord(vCenterServerName, out vcRecord))
         {
            vCloudLogger.error("Failed to locate details of VCenter with name - {0}", vCenterServerName);
            return false;
         }

         vCloudSchema_31.QueryResultOrgRecordType orgRecord = null;
         // QueryOrgRecord needs exactly one org with this name. Otherwise the whole lookup fails.
         if (!QueryOrgRecord(orgName, out orgRecord))
         {
            vCloudLogger.error("Failed to locate details of Org with name - {0}", orgName);
            return false;
         }

         string queryString = string.Format("?type=adminVM&format=records&filter=(moref=={0};vc=={1};org=={2})", moref, vcRecord.href, orgRecord.href);
         return QueryEntity(queryString, "AdminVMRecord", out returnAdminVM, "");
      }

      private bool QueryOrgRecord(string orgName, out vCloudSchema_31.QueryResultOrgRecordType record)
      {
         // Same query as QueryOrgByName, written without the leading "?", which GetQueryResponse
         // adds.
         string queryString = string.Format("type=organization&format=records&filter=(name=={0})&filterEncoded=true", Uri.EscapeDataString(orgName));
         return QueryEntity(queryString, "OrgRecord", out record, "");
      }

      public bool QueryAdminVMByNameAndMoref(string vmName, string moref, out vCloudSchema_31.QueryResultAdminVMRecordType returnAdminVM)
      {
         // The VM name is escaped, but the moref is inserted as it is. Both must match.
         string queryString = string.Format("?type=adminVM&format=records&filter=(name=={0};moref=={1})&filterEncoded=true", Uri.EscapeDataString(vmName), moref);
         return QueryEntity(queryString, "AdminVMRecord", out returnAdminVM, "");
      }

      public bool QueryVCenterList(out vCloudSchema_31.QueryResultVirtualCenterRecordType[] returnvCenterList)
      {
         // Only enabled vCenters are listed. The list fallback in QueryVCenterRecord therefore
         // never returns a disabled one.
         string queryString = "?type=virtualCenter&format=records&filter=(isEnabled==true)";
         return QueryEntityList(queryString, "VirtualCenterRecord", out returnvCenterList);
      }
      /// <summary>
      /// Exact name match, escaped and encoded.
      /// </summary>
      private bool QueryVCenterByName(string vCenterName, out vCloudSchema_31.QueryResultVirtualCenterRecordType returnVCenter)
      {
         string queryString = string.Format("?type=virtualCenter&format=records&filter=(name=={0})&filterEncoded=true", Uri.EscapeDataString(vCenterName));
         return QueryEntity(queryString, "VirtualCenterRecord", out returnVCenter, "");
      }
      private bool QueryVCenterByUrl(string vCenterUrl, out vCloudSchema_31.QueryResultVirtualCenterRecordType returnVCenter)
      {
         // Matches the vCenter's stored URL. The URL is inserted without escaping or
         // filterEncoded.
         string queryString = string.Format("?type=virtualCenter&format=records&filter=(url=={0})", vCenterUrl);
         return QueryEntity(queryString, "VirtualCenterRecord", out returnVCenter, "");
      }
      public bool QueryVCenterRecord(string name, out vCloudSchema_31.QueryResultVirtualCenterRecordType record)
      {
          if (QueryVCenterByName(name, out record))
              return true;

          // The name may be a host, so it is also tried as the SDK URL that vCenter records
          // usually carry.
          List<String> vCenterUrlList = ConstructVCenterUrl(name);
          foreach (string url in vCenterUrlList)
          {
              if (QueryVCenterByUrl(url, out record))
                  return true;
          }

          // if both name and url parameters did not provide any results, resort to 
          // a less efficient approach of filtering through all the results locally
          // assuming that the list of the results will be small
          vCloudLogger.debugLow("could not find vCenter [{0}] using name/url queries, searching list", name);
          vCloudSchema_31.QueryResultVirtualCenterRecordType[] vCenterList = null;

          if (QueryVCenterList(out vCenterList) && vCenterList != null)
          {
              foreach (vCloudSchema_31.QueryResultVirtualCenterRecordType vc in vCenterList)
              {
                  foreach (string url in vCenterUrlList)
                  {
                      // Compares case-insensitively, so "VC01" matches a record named "vc01".
                      // Either a name match or a match with any candidate URL is enough.
                      if ((0 == string.Compare(vc.name, name, true)) ||
                          (0 == string.Compare(vc.url, url, true)))
                      {
                          record = vc;
                          return true;
                      }
                  }
              }

              // if at this point the name did not match anything, try 
              // the special case of only a single vCenter being present
              // if single vCenter has the right name then vCD does not echo 
              // pre-pending network name, and we end up here
              if (vCenterList.Length == 1)
              {
                  record = vCenterList[0];
                  vCloudLogger.error("vCenter name [{0}] did not match [{1}], but it is the only vCenter configured in vCloud", name, record.name);
                  return true;
              }
          }

          return false;
      }
      private List<string> ConstructVCenterUrl(string vCenterName)
      {
          List<string> vCenterUrlList = new List<string>();

          // assume default URL where prefix + name must match exactly
          vCenterUrlList.Add("https://" + vCenterName + "/sdk");

          // in case no port was specified, also add the URL with the default port
          if (!vCenterName.Contains(':'))
          {
              vCenterUrlList.Add("https://" + vCenterName + ":443/sdk");
          }
          return vCenterUrlList;          
      }

      /// <summary>
      /// Any schema entity with an href can serve as the container, for example a vApp. The VM name
      /// is escaped, but the href is not.
      /// </summary>
      public bool QueryAdminVMByNameInContainer<T>(string vmName, T container, out vCloudSchema_31.QueryResultAdminVMRecordType returnAdminVM) where T : vCloudSchema_31.EntityType
      {
         string queryString = string.Format("?type=adminVM&format=records&filter=(name=={0};container=={1})&filterEncoded=true", Uri.EscapeDataString(vmName), container.href);
         return QueryEntity(queryString, "AdminVMRecord", out returnAdminVM, "");
      }

      public bool GetUserByName(string name, vCloudSchema_31.OrgType org, out vCloudSchema_31.QueryResultAdminUserRecordType record)
      {
         // Looks up a user by name within one org. The org must not be null, because its href is
         // read before the query is sent.
         string queryString = string.Format("?type=adminUser&format=records&filter=(name=={0};org=={1})&filterEncoded=true", Uri.EscapeDataString(name), org.href);
         return QueryEntity(queryString, "AdminUserRecord", out record, "");
      }
      public bool GetUsersByOrg(string orgHref, out vCloudSchema_31.QueryResultAdminUserRecordType[] record)
      {
          // Lists every user record in the org with this href.
          string queryString = string.Format("?type=adminUser&format=records&filter=(org=={0})", orgHref);
          return QueryEntityList(queryString, "AdminUserRecord", out record);
      }
      public bool GetGroupsByOrg(string orgHref, out vCloudSchema_31.QueryResultAdminGroupRecordType[] record)
      {
         // Lists every group record in the org with this href.
         string queryString = string.Format("?type=adminGroup&format=records&filter=(org=={0})", orgHref);
         return QueryEntityList(queryString, "AdminGroupRecord", out record);
      }
      #endregion Query Adapters

      #region Generic Query Pattern
      /// <summary>
      /// Returns true only when exactly one result came back and it converts to T. If the record
      /// type does not fit, the cast throws and the catch turns it into a logged false.
      /// </summary>
      private bool QueryEntity<T>(string query, string elementName, out T entity, string xmlRootName = "")
      {
         entity = default(T);

         try
         {
            // xmlRootName is passed through so reference-format single lookups can name their root
            // element.
            entity = (T)GetOneQueryResult(query, elementName, typeof(T), xmlRootName);            
            if (entity == null)
               return false;
         }
         catch (Exception e)
         {
            vCloudLogger.error("Exception - {0}", e.ToString());
            return false;
         }

         return true;
      }
      /// <summary>
      /// Chosen by the compiler when the caller's out variable is an array. On success with zero
      /// matches, entityList stays null, so callers must check for null as well as the return
      /// value. No root name is passed, so only containers with their default root bind.
      /// </summary>
      private bool QueryEntityList<T>(string queryString, string elementName, out T[] entityList)
      {
         entityList = null;

         try
         {
            object[] results = GetQueryResultsArray(queryString, elementName, typeof(T));
            if (results == null)
               return false;
            if (results.Length == 0)
               return true;

            // Casts every element. One element of the wrong type throws, and the catch turns that
            // into false.
            entityList = Array.ConvertAll(results, item => (T)item);
         }
         catch (Exception e)
         {
            vCloudLogger.error("Exception - {0}", e.ToString());
            return false;
         }

         return true;
      }
      /// <summary>
      /// List overload, used by the reference and record wrappers. It takes a root name so
      /// reference containers such as "VMReferences" bind. As with the array form, success with
      /// zero matches leaves entityList null.
      /// </summary>
      private bool QueryEntityList<T>(string queryString, string elementName, out List<T> entityList, string rootName="")
      {
         entityList = null;

         try
         {
            List<object> results = GetQueryResultList(queryString, elementName, typeof(T), rootName);
            if (results == null)
                return false;
            if (!results.Any())
                return true;

            // Select is lazy, so ToList forces every cast inside the try. Any failure is caught
            // here.
            entityList = results.Select(item => (T)item).ToList();
         }
         catch (Exception e)
         {
            vCloudLogger.error("Exception - {0}", e.ToString());
            return false;
         }

         return true;
      }

      #endregion Generic Query Pattern

      #region Paged Query Adapters
      // Converted all Paged queries to use GetQueryResultList(), which loops internally through the pages, and returns all results to consumer as one big List
      // This was done to facilitate upgrade to Schema 31
      public bool QueryAdminVMByID(string id, out vCloudSchema_31.QueryResultAdminVMRecordType returnAdminVM)
      {
         // The id goes into the filter unescaped. Only one VM is allowed to match.
         string queryString = string.Format("?type=adminVM&format=records&filter=(id=={0})", id);
         return QueryEntity(queryString, "AdminVMRecord", out returnAdminVM, "");
      }

      #endregion Paged Query Adapters

      #region Resource Group API Helpers
      /// <summary>
      /// Two steps. The VDC name is resolved to a VDC id, and then the first resource pool relation
      /// recorded for that id is returned. When several VDCs share the name, only the first one
      /// returned is used.
      /// </summary>
      public bool QueryResourcePoolRelationForVDC(string vdcName, out vCloudSchema_31.QueryResultOrgVdcResourcePoolRelationRecordType retResGroup)
      {
         retResGroup = null;
         vCloudSchema_31.QueryResultAdminVdcRecordType[] adminVdc;
         // format=idrecords asks for records that carry ids, and the id is what the second query
         // filters on.
         string queryString = string.Format("?type=adminOrgVdc&format=idrecords&filter=(name=={0})&filterEncoded=true",Uri.EscapeDataString(vdcName));
         if (QueryEntityList(queryString, "AdminVdcRecord", out adminVdc) && adminVdc != null && adminVdc.Length > 0 && adminVdc[0] != null)
         {
            queryString = string.Format("?type=orgVdcResourcePoolRelation&format=idrecords&filter=(vdc=={0})", adminVdc[0].id);
            vCloudSchema_31.QueryResultOrgVdcResourcePoolRelationRecordType[] resGroups;
            // The first relation returned wins, even when the VDC has several resource pools.
            if (QueryEntityList(queryString, "OrgVdcResourcePoolRelationRecord", out resGroups) && resGroups != null && resGroups.Length > 0 && resGroups[0] != null)
            {
               retResGroup = resGroups[0];
               return true;
            }
         }
         return false;
      }

      #endregion Resource Group API Helpers

      #region Storage Profile API Helpers
      public bool QueryStorageProfileByGuid(string guid, out vCloudSchema_31.QueryResultAdminOrgVdcStorageProfileRecordType storageProfile)
      {
         // The value is matched against the href field as given, so the caller must pass a string
         // that matches stored hrefs.
         string queryString = string.Format("?type=adminOrgVdcStorageProfile&format=records&filter=(href=={0})", guid);
         return QueryEntity(queryString, "AdminOrgVdcStorageProfileRecord", out storageProfile, "");
      }
      public bool QueryStorageProfileByMoref(string moref, string vdcname, out vCloudSchema_31.QueryResultAdminOrgVdcStorageProfileRecordType storageProfile)
      {
         // Matches by storage profile moref and VDC name. Only the VDC name is escaped, although
         // the whole filter is marked as encoded.
         string queryString = string.Format("?type=adminOrgVdcStorageProfile&format=records&filter=(storageProfileMoref=={0};vdcName=={1})&filterEncoded=true", moref, Uri.EscapeDataString(vdcname));
         return QueryEntity(queryString, "AdminOrgVdcStorageProfileRecord", out storageProfile, "");
      }
      public bool QueryStorageProfileRefByMoref(string moref, string vdcname, out vCloudSchema_31.ReferenceType storageProfile)
      {
         // References format. The element "AdminOrgVdcStorageProfileReference" and the root
         // "AdminOrgVdcStorageProfileReferences" let the page deserialize into
         // ReferencesType.Reference.
         string queryString = string.Format("?type=adminOrgVdcStorageProfile&format=references&filter=(storageProfileMoref=={0};vdcName=={1})&filterEncoded=true", moref, Uri.EscapeDataString(vdcname));
         return QueryEntity(queryString, "AdminOrgVdcStorageProfileReference", out storageProfile, "AdminOrgVdcStorageProfileReferences");
      }
      public bool QueryStorageProfilesForVDC(string vdcRef, out vCloudSchema_31.QueryResultAdminOrgVdcStorageProfileRecordType[] storageProfiles)
      {
         // Lists every storage profile record of the VDC whose href is given.
         string queryString = string.Format("?type=adminOrgVdcStorageProfile&format=records&filter=(vdc=={0})", vdcRef);
         return QueryEntityList(queryString, "AdminOrgVdcStorageProfileRecord", out storageProfiles);
      }
      #endregion Storage Profiles API Helpers

      #region VApp and VM References API Helpers

      public List<vCloudSchema_31.ReferenceType> QueryVappRefsInVDC(vCloudSchema_31.ReferenceType vdcRef)
      {
         // The filter already has parentheses, and GetFilterParams adds another pair. The result
         // is "&filter=((vdc==<href>;isExpired==false))" with no filterEncoded flag.
         string queryParams = @"(vdc==" + vdcRef.href + ";isExpired==false)";
         queryParams = GetFilterParams(queryParams);

         return QueryVappRefs(queryParams);
      }
      public List<vCloudSchema_31.ReferenceType> QueryVappRefsByVDCName(string vdcName, string org = "")
      {
         // Turns into
         // "&filter=(vdcName==<escaped>;isExpired==false;org==<org>)&filterEncoded=true". The org
         // part appears only when org is given.
         string queryParams = @"vdcName==" + Uri.EscapeDataString(vdcName) + ";isExpired==false";
         queryParams = GetFilterParams(queryParams, org, true);

         return QueryVappRefs(queryParams);
      }
      public List<vCloudSchema_31.ReferenceType> QueryVappRefsByName(string vAppName, string org = "")
      {
         // Same shape as the VDC-name query, but it matches vApps by their own escaped name.
         string queryParams = @"name==" + Uri.EscapeDataString(vAppName) + @";isExpired==false";
         queryParams = GetFilterParams(queryParams, org, true);

         return QueryVappRefs(queryParams);
      }

      // General VApp Refs API Query Wrapper
      // AdminVApp references(vCloudSchema):ReferenceType (from sysadmin vCD)
      // VApp(vCloudSchema):VAppReference (from tenant vCD)
      private List<vCloudSchema_31.ReferenceType> QueryVappRefs(string queryFilter = "")
      {
         // System-org sessions query adminVApp and tenant sessions query vApp. Both are read with
         // the VAppReference element and the VAppReferences root.
         string queryParams = (m_connection.IsConnectedToSytemOrg ? @"?type=adminVApp" : @"?type=vApp") + @"&format=references";

         List<vCloudSchema_31.ReferenceType> vAppRefList;
         if (QueryEntityList(queryParams + queryFilter, "VAppReference", out vAppRefList,"VAppReferences"))
            return vAppRefList ?? new List<vCloudSchema_31.ReferenceType>();

         return null;
      }
      public List<vCloudSchema_31.ReferenceType> QueryOrgRefsByName(string orgName, string org = "")
      {
          // The org name is escaped. When org is given, ";href==<org>" is added so the match is
          // also limited to that org's href.
          string queryParams = @"name==" + Uri.EscapeDataString(orgName);
          if (!string.IsNullOrEmpty(org))
              queryParams += ";href==" + org;
          queryParams = GetFilterParams(queryParams, "", true);

          return QueryOrgRefs(queryParams);
      }
      /// <summary>
      /// With no org, the query has no filter and returns a reference to every organization the
      /// session can see.
      /// </summary>
      public List<vCloudSchema_31.ReferenceType> QueryOrgRefsByHref(string org = "")
      {
          string queryParams = "";
          if (!string.IsNullOrEmpty(org))
          {
              queryParams = "&filter=(href=={0})";
              queryParams = string.Format(queryParams, org);
          }

          return QueryOrgRefs(queryParams);
      }

      // General Org Refs API Query Wrapper
      // OrgReferences(vCloudSchema):ReferencesType(from sysadmin vCD)
      // OrgReference(vCloudSchema):OrgReference(from tenant vCD)
      private List<vCloudSchema_31.ReferenceType> QueryOrgRefs(string queryFilter = "")
      {
          string queryParams = @"?type=organization" + @"&format=references";

          List<vCloudSchema_31.ReferenceType> orgRefList;
          // The same binding is used for system and tenant sessions: OrgReference elements under
          // an OrgReferences root.
          if (QueryEntityList(queryParams + queryFilter, "OrgReference", out orgRefList, "OrgReferences"))
              return orgRefList ?? new List<vCloudSchema_31.ReferenceType>();

          return null;
      }

      public List<vCloudSchema_31.ReferenceType> QueryVMRefsInVApp(vCloudSchema_31.ReferenceType vApp)
      {
         // Matches the VMs whose container is this vApp's href, giving
         // "&filter=(container==<href>)" without filterEncoded.
         string queryParams = @"container==" + vApp.href;
         queryParams = GetFilterParams(queryParams);

         return QueryVMRefs(queryParams);
      }
      
      // General VM Refs API Query Wrapper
      // adminVMReferences(vCloudSchema):AdminVMReferencesType (from sysadmin vCD)
      // VMReference(vCloudSchema):VMReference (from tenant vCD)
      private List<vCloudSchema_31.ReferenceType> QueryVMRefs(string queryFilter = "")
      {
         // Chooses adminVM or vm by session type. Both are read as VMReference elements under a
         // VMReferences root.
         string queryParams = (m_connection.IsConnectedToSytemOrg ? @"?type=adminVM" : @"?type=vm") + @"&format=references";

         List<vCloudSchema_31.ReferenceType> vmRefList;
         if (QueryEntityList(queryParams + queryFilter, "VMReference", out vmRefList, "VMReferences"))
            return vmRefList ?? new List<vCloudSchema_31.ReferenceType>();
            
         return null;
      }

      #endregion VApp and VM References API Helpers

      #region VM and Vapp Records API Helpers

      // VM query of the form : "?type=adminVM
      //AdminVm references (sys admin)   - typically not used to avoid expensive code paths for CloudAdmin
      //Vm references (no sys admin)     - typical use for common API actions that only operate on the Catalogs

      // VM query of the form : "?type=vm
      //Vm references (no sys admin)
    
      //VM Records do not support filtering on test/existence of optional fields (via ";fieldName",
      //so a admin role is needed with isEnabled==true filters to filter out/only get results that exist
      ////avoid CloudAdmin roles since isEnabled==true filters will exclude records that are not configured/existing)
            
      public List<T> QueryVMRecordsByStoragePolicy<T>(string storagePolicy, string org = "") where T : vCloudSchema_31.QueryResultRecordType
      {
         // Every call in this group also adds isVAppTemplate==false and isDeleted==false, so
         // template VMs and deleted VMs are left out.
         string queryParams = @"storageProfileName==" + Uri.EscapeDataString(storagePolicy);
         queryParams += @";isVAppTemplate==false;isDeleted==false";
         queryParams = GetFilterParams(queryParams, org, true);

         return QueryVMRecords<T>(queryParams);
      }
      public List<T> QueryVMRecordsByName<T>(string wildcard, string org = "") where T : vCloudSchema_31.QueryResultRecordType
      {
         // The "wildcard" text is escaped before it goes into the encoded filter. The server's own
         // filter syntax decides how it is matched.
         string queryParams = @"name==" + Uri.EscapeDataString(wildcard);
         queryParams += @";isVAppTemplate==false;isDeleted==false";
         queryParams = GetFilterParams(queryParams, org, true);

         return QueryVMRecords<T>(queryParams);
      }
      public List<T> QueryVMRecordsByOS<T>(string wildcard, string org = "") where T : vCloudSchema_31.QueryResultRecordType
      {
         // Matches on the guestOs field with the same template and deletion exclusions.
         string queryParams = @"guestOs==" + Uri.EscapeDataString(wildcard);
         queryParams += @";isVAppTemplate==false;isDeleted==false";
         queryParams = GetFilterParams(queryParams, org, true);

         return QueryVMRecords<T>(queryParams);
      }
      public List<T> QueryVMRecordsByVapp<T>(string vappHref) where T : vCloudSchema_31.QueryResultRecordType
      {
         // Matches the VMs inside one vApp by container href, unescaped. This filter is built by
         // hand, without GetFilterParams, and has no exclusions.
         string queryParams = @"&filter=(container=={0})";
         queryParams = string.Format(queryParams, vappHref);

         return QueryVMRecords<T>(queryParams);
      }
      
      /// <summary>
      /// Tries the metadata key in the general namespace first, then the SYSTEM namespace. The
      /// fields parameter asks for that metadata column. A null tagValue is sent as an empty value,
      /// while tagName is inserted unescaped.
      /// </summary>
      public List<T> QueryVMRecordsByMetadataTag<T>(string tagName, string tagValue) where T : vCloudSchema_31.QueryResultRecordType
      {
         List<T> vms = null;
      
         // First - Try Domain settings
         string queryParams = @"&fields=metadata:{0}&filter=(metadata:{0}=={1})&filterEncoded=true";
         queryParams = string.Format(queryParams, tagName, Uri.EscapeDataString(tagValue ?? ""));

         vms = QueryVMRecords<T>(queryParams);

         // Second - Try System settings         
         if (vms == null || vms.Count == 0)
         {
            queryParams = @"&fields=metadata@SYSTEM:{0}&filter=(metadata@SYSTEM:{0}=={1})&filterEncoded=true";
            queryParams = string.Format(queryParams, tagName, Uri.EscapeDataString(tagValue ?? ""));
            vms = QueryVMRecords<T>(queryParams);
         }

         return vms;
      }

      // General VM Records API Query Wrapper
      // QueryResultVMRecordType(vCloudSchema):VMRecord(from tenant vCD)
      // QueryResultAdminVMRecordType(vCloudSchema):VMRecord(from admin vCD) 
      private List<T> QueryVMRecords<T>(string queryFilter) where T : vCloudSchema_31.QueryResultRecordType
      {
         List<T> vmRecords = null;
         string queryParams = (m_connection.IsConnectedToSytemOrg ? @"?type=adminVM" : @"?type=vm") + @"&format=records";

         if (m_connection.IsConnectedToSytemOrg)
         {
            List<vCloudSchema_31.QueryResultAdminVMRecordType> vmList;
            // On success with no matches, vmList is null and an empty list is returned. On
            // failure, vmRecords stays null.
            if (QueryEntityList(queryParams + queryFilter, "AdminVMRecord", out vmList, ""))
               vmRecords = (vmList != null) ? vmList.Cast<T>().ToList() : new List<T>();
         }
         else
         {
            List<vCloudSchema_31.QueryResultVMRecordType> vmList;
            if (QueryEntityList(queryParams + queryFilter, "VMRecord", out vmList, ""))
               vmRecords = (vmList != null) ? vmList.Cast<T>().ToList() : new List<T>();
         }
         return vmRecords;
      }

      // vApp query of the form : "?type=adminVApp
      //AdminVApp records (sys admin)   - typically used for API operations that operate on the VDC (i.e. lease, power, verify)
      //VApp records (no sys admin)     - typically used for API operations that operate on the VDC (i.e. lease, power, verify)
    
      //vAPp query of the form : ""type=vApp"                        
      //Virtual center references (sys admin)    - typically used to find the right virtual center instance
      //VApp references (no sys admin)           - typically used for common API actions that only operate on the Catalogs
      //
      public T QueryVappRecordByHref<T>(string vAppHref) where T : vCloudSchema_31.QueryResultRecordType
      {
         // The href is inserted unescaped with no filterEncoded flag.
         string queryFilter = string.Format("&filter=(href=={0})", vAppHref);
         List<T> vAppRecords = QueryVAppRecords<T>(queryFilter);
         if (vAppRecords != null)
            return vAppRecords.FirstOrDefault(); // Query is for specific Vapp so there should only be one match

         return null;
      }

      // General VApp Records API Query Wrapper
      // QueryResultVAppRecordType(vCloudSchema):VAppRecord(from tenant vCD)
      // QueryResultAdminVAppRecordType(vCloudSchema):AdminVAppRecord(from admin vCD)
      private List<T> QueryVAppRecords<T>(string queryFilter = "") where T : vCloudSchema_31.QueryResultRecordType
      {
         List<T> vAppRecords = null;
         string queryParams = (m_connection.IsConnectedToSytemOrg ? @"?type=adminVApp" : @"?type=vApp") + @"&format=records";

         if (m_connection.IsConnectedToSytemOrg)
         {
            List<vCloudSchema_31.QueryResultAdminVAppRecordType> vAppList;
            if (QueryEntityList(queryParams + queryFilter, "AdminVAppRecord", out vAppList, ""))
               vAppRecords = (vAppList != null) ? vAppList.Cast<T>().ToList() : new List<T>();
         }
         else
         {
            List<vCloudSchema_31.QueryResultVAppRecordType> vAppList;
            if (QueryEntityList(queryParams + queryFilter, "VAppRecord", out vAppList, ""))
               vAppRecords = (vAppList != null) ? vAppList.Cast<T>().ToList() : new List<T>();
         }
         return vAppRecords;
      }

      // Helpers

      // Used to format Query filter strings
      // queryFilter: The main Query string
      // orgFilter: (Optional)The Org to Query from , can be used if current connection is not to the target Org
      // filterEncoded: Typically the URI is escaped then encoded, but this also supports encoding only
      private string GetFilterParams(string queryFilter, string orgFilter = "", bool filterEncoded = false)
      {
         if (!string.IsNullOrEmpty(orgFilter))
            queryFilter += @";org==" + orgFilter;
         queryFilter = @"&filter=(" + queryFilter + @")";

         if (filterEncoded)
            queryFilter += @"&filterEncoded=true";
         return queryFilter;
      }

      #endregion VM and Vapp Records Helpers
   }
}
