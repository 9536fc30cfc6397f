using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace com.mivenia.core
{

  /// <summary>
  /// A generic tree node; each node owns a list of children and no parent link.
  /// </summary>
  public class Node<T>
  {
    /// <summary>
    /// User data
    /// </summary>
    public T Data { get; set; }
    /// <summary>
    /// A custom data object not being used by this class.
    /// Can be used by the user of this class.
    /// </summary>
    public object Tag { get; set; }
    /// <summary>
    /// Subnodes of this Node
    /// </summary>
    public ICollection<Node<T>> SubNodes { get; set; }

    /// <summary>
    /// initializes a new node with the data defined to data
    /// </summary>
    public Node(T data)
    {
      Data = data;
      SubNodes = new List<Node<T>>();
    }

    /// <summary>
    /// Counts the number of subnodes of the specified node
    /// including subnodes of subnodes.
    /// </summary>
    public static int Count(Node<T> node)
    {
      // Counts descendants only, not the node itself: a root with two children, each with one
      // child, gives 4.
      int count = node.SubNodes.Count;
      foreach (Node<T> child in node.SubNodes)
      {
        // Recursion depth equals tree depth, so a very deep tree can overflow the stack.
        count += Count(child);
      }
      return count;
    }

    /// <summary>
    /// Create a subnode of this node containing the given data.
    /// </summary>
    public Node<T> AddChild(T child)
    {
      Node<T> child_node = new Node<T>(child);
      this.SubNodes.Add(child_node);
      return child_node;
    }

    /// <summary>
    /// Converts the data of this node into a string and appends
    /// three points ... if there are subnodes
    /// </summary>
    public override string ToString()
    {
      // Always ends with a space after the data, for example "abc " for a leaf and "abc ..." with
      // children.
      return string.Format("{0} {1}", Data, this.SubNodes.Count > 0 ? "..." : string.Empty);
    }

    /// <summary>
    /// Returns the data of this node and all subnodes in order of
    /// the flattened nodes.
    /// </summary>
    private IEnumerable<T> Flatten()
    {
      // Pre-order: the node's own data comes before each subtree in child order.
      return new[] { Data }.Concat(SubNodes.SelectMany(x => x.Flatten()));
    }
    
    /// <summary>
    /// The hashvalue for this list of values is based
    /// on a StringBuilder object which stores
    /// the flattened values of this node.
    /// </summary>
    public int HashCode
    {
      // The whole tree is walked on every read, so the cost grows with the number of nodes.
      get
      {
        var flattened = Flatten();
        var hashBuilder = new StringBuilder();
        foreach (var element in flattened)
        {
          // Values are concatenated without a separator, so "ab"+"c" and "a"+"bc" produce the same
          // hash.
          hashBuilder.Append(element);
        }

        // string.GetHashCode is not guaranteed stable across processes or runtime versions, so the
        // value should not be persisted.
        return hashBuilder.ToString().GetHashCode();
      }
    }
  }
}
