/*
 * Declares an empty DalsaRel class with only a public parameterless constructor.
 */
namespace DalsaRel {
using System.Runtime.CompilerServices;

public class DalsaRel {
  public DalsaRel() {
  }}

}
