/*
 * Service kinds: unknown at zero (the default) or upnp.
 */
namespace DalsaRel {

public enum ServiceType {
    Unknown = 0,
    upnp = 1
}

}
