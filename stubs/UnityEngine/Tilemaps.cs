// Stand-in for UnityEngine.Tilemaps and Grid: a Tilemap as a real cell store on a grid of cells
// (cell size from the parent Grid, 1 x 1 if none). Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A cell store keyed by integer cell coordinates, where WorldToCell maps a point to a cell by
    /// flooring its offset from the object's position divided by the cell size.
    /// </summary>
    public struct Vector3Int
    {
        public int x, y, z;
        public Vector3Int(int x, int y, int z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3Int operator +(Vector3Int a, Vector3Int b) => new Vector3Int(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3Int operator -(Vector3Int a, Vector3Int b) => new Vector3Int(a.x - b.x, a.y - b.y, a.z - b.z);
        public static bool operator ==(Vector3Int a, Vector3Int b) => a.x == b.x && a.y == b.y && a.z == b.z;
        public static bool operator !=(Vector3Int a, Vector3Int b) => !(a == b);
        public static implicit operator Vector3(Vector3Int v) => new Vector3(v.x, v.y, v.z);
        public override bool Equals(object o) => o is Vector3Int v && this == v;
        public override int GetHashCode() => System.HashCode.Combine(x, y, z);
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public class Grid : Behaviour
    {
        public Vector3 cellSize = Vector3.one;

        public Vector3Int WorldToCell(Vector3 worldPosition)
        {
            Vector3 p = transform.position;
            return new Vector3Int(Mathf.FloorToInt((worldPosition.x - p.x) / cellSize.x), Mathf.FloorToInt((worldPosition.y - p.y) / cellSize.y), 0);
        }

    }
}

namespace UnityEngine.Tilemaps
{
    public class TileBase : ScriptableObject { }

    public class Tile : TileBase
    {
        public Sprite sprite;
    }

    public class Tilemap : Behaviour
    {
        readonly Dictionary<Vector3Int, TileBase> cells = new Dictionary<Vector3Int, TileBase>();

        public Grid layoutGrid => GetComponentInParent<Grid>();

        Vector3 CellSize => layoutGrid != null ? layoutGrid.cellSize : Vector3.one;

        public Vector3Int WorldToCell(Vector3 worldPosition)
        {
            Vector3 p = transform.position, s = CellSize;
            return new Vector3Int(Mathf.FloorToInt((worldPosition.x - p.x) / s.x), Mathf.FloorToInt((worldPosition.y - p.y) / s.y), 0);
        }


        public void SetTile(Vector3Int position, TileBase tile)
        {
            if (tile == null) cells.Remove(position);
            else cells[position] = tile;
        }

        public TileBase GetTile(Vector3Int position) => cells.TryGetValue(position, out var t) ? t : null;


        public bool HasTile(Vector3Int position) => cells.ContainsKey(position);
    }
}
