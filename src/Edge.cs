using UnityEngine;

public class Edge {

  public int index;
  public Point point0;
  public Point point1;
  
  public Vector3 line; // Contains a vector which describes the line between the two points
  
  public Edge(Point point0, Point point1) 
  {
    this.point0 = point0; 
    this.point1 = point1;
    // Computed once here; later changes to either point's position are not reflected.
    this.line = point1.position - point0.position;
  }    
}
