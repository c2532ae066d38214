/*
 * Empty class for the Login unit; it declares no members at all.
 */
namespace Login.Units {

public class Login {
}

}
