// Small working replacement for SimpleJSON's JSONNode, handing on to System.Text.Json: a missing key
// reads as empty, and assigning to it creates it, with any missing objects above it.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace SimpleJSON;

public class JSONNode
{
    JsonNode _node;
    readonly JSONNode _parent;
    readonly string _key;

    JSONNode(JsonNode pNode, JSONNode pParent, string pKey) { _node = pNode; _parent = pParent; _key = pKey; }

    public static JSONNode Parse(string aJSON) => new JSONNode(JsonNode.Parse(aJSON), null, null);

    public JSONNode this[string aKey] => new JSONNode(_node is JsonObject ? _node[aKey] : null, this, aKey);

    public bool AsBool
    {
        get => _node?.GetValueKind() == JsonValueKind.True;
        set => Set(JsonValue.Create(value));
    }

    void Set(JsonNode pValue)
    {
        _node = pValue;
        if (_parent == null) return;
        if (!(_parent._node is JsonObject)) _parent.Set(new JsonObject());
        _parent._node[_key] = pValue;
    }

    public override string ToString() => _node?.ToJsonString() ?? "";
}
