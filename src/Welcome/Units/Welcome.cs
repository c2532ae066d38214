/*
 * Empty class for the Welcome unit; it declares no members at all.
 */
namespace Welcome.Units {

public class Welcome {
}

}
