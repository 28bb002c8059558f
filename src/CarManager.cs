using System.Collections.Generic;

/// <summary>
/// Which cars are unlocked; the first car is from the start.
/// </summary>
public class CarManager {
    public const int CarCount = 6;
    public static CarManager Instance = new CarManager();

    public List<int> unlockedCars = new List<int> { 0 };

    public void UnLockedOneCar(int id) {
        if (!unlockedCars.Contains(id)) {
            unlockedCars.Add(id);
        }
    }

    public void UnLockedAllCar() {
        for (int i = 0; i < CarCount; i++) {
            UnLockedOneCar(i);
        }
    }
}
