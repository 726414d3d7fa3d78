using System.Windows.Forms;
using Tekla.Structures.Model;

/// <summary>
/// Плагин для создания расширеннного диспетчера чертежей
/// </summary>

namespace EvdaRo
{
  /// <summary>
  /// Скрипт плагина для вызова APM-а для вызова Advanced Drawing Manager (ADM)
  /// </summary>
  public class AdvancedDrawingManagerPlugin
  {
    /// <summary>
    /// Конструктор
    /// </summary>
    public AdvancedDrawingManagerPlugin() { }

    /// <summary>
    /// Входной метод для запуска скрипта
    /// </summary>
    /// <param name="aWithForm">Логическое значение - форма или нет</param>
    /// <remarks>
    /// Пока вроде бы никакой разницы, однако мы убедились, что для отзывчивой
    /// формы необходимо чтобы она вызывалась при запуске всеровно через главный
    /// метод отдельного приложения, запускаемого командой Show();
    /// </remarks>
    public bool Run(bool aWithForm = true)
    {
      // A second launch returns at once without showing another form while the flag is set.
      if (EvdaRo.AdvancedDrawingManager.ADMGlobal.IsRunning) return true;
      try
      {
        // The flag is set before initialisation; a failure partway through clears it again, so a
        // later run can start the manager.
        EvdaRo.AdvancedDrawingManager.ADMGlobal.IsRunning = true;
        // The model must be set before Init, which needs the drawing handler created here.
        EvdaRo.AdvancedDrawingManager.ADMGlobal.InitTeklaModel(new Model());
        EvdaRo.AdvancedDrawingManager.ADMGlobal.Init();
        if (aWithForm)
        {
          AdvancedDrawingManager.AdvancedDrawingManagerForm f =
            new AdvancedDrawingManager.AdvancedDrawingManagerForm();
            f.Show();
        }
      }
      catch
      {
        EvdaRo.AdvancedDrawingManager.ADMGlobal.IsRunning = false;
        throw;
      } // try
      // The result is always true, whether the manager was started here or was already running.
      return true;
    } // Run()
  }
}
