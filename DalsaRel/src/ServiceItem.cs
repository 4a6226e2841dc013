/*
 * Wraps one native network service entry (type, URL and display name) as reported by
 * MediaDiscoverer. Instances built through a public constructor own their native object.
 */
namespace DalsaRel {

using System;
using System.Runtime.InteropServices;

public class ServiceItem : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ServiceItem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ServiceItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ServiceItem() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeVLCPINVOKE.delete_ServiceItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The enum crosses as its int value; the new native item is owned by this wrapper.
  /// </summary>
  public ServiceItem(ServiceType serviceType, string url, string serviceName) : this(NeVLCPINVOKE.new_ServiceItem__SWIG_0((int)serviceType, url, serviceName), true) {
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Makes an owned native copy, so the result outlives a borrowed item such as the one passed to
  /// MediaDiscovererListener.onAddService.
  /// </summary>
  public ServiceItem(ServiceItem other) : this(NeVLCPINVOKE.new_ServiceItem__SWIG_1(ServiceItem.getCPtr(other)), true) {
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public ServiceType getServiceType() {
    ServiceType ret = (ServiceType)NeVLCPINVOKE.ServiceItem_getServiceType(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setServiceType(ServiceType serviceType) {
    NeVLCPINVOKE.ServiceItem_setServiceType(swigCPtr, (int)serviceType);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getUrl() {
    string ret = NeVLCPINVOKE.ServiceItem_getUrl(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setUrl(string url) {
    NeVLCPINVOKE.ServiceItem_setUrl(swigCPtr, url);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getServiceName() {
    string ret = NeVLCPINVOKE.ServiceItem_getServiceName(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setServiceName(string serviceName) {
    NeVLCPINVOKE.ServiceItem_setServiceName(swigCPtr, serviceName);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
