/*
 * Pairs a model ID and a label with a value of any type.
 */
namespace Lanrato {
  public class PropertyItem {
    public int ModelID;
    public string PropLabel;
    public object Value;

    public PropertyItem(int id, string label, object val) {
      this.ModelID = id;
      this.PropLabel = label;
      this.Value = val;
    }
  }
}
