-- Company 1's welcome text of the interactive invitation mail (the Helper's SendMailInteractive reads Parametros.interactive_bienvenida
-- and fills its @nombre, @usuario, @contraseña, @liga, @dias), encrypted with the project's Encryption as the settings page saves a text:
-- "Hola @nombre: le damos la bienvenida a sus evaluaciones en línea. Su usuario es @usuario y su contraseña @contraseña; ingrese en
-- @liga (su acceso vence en @dias días)."
UPDATE "ElrerioUser"."Parametros" SET "interactive_bienvenida" =
 'J5FqEqvbD+tLiLv/WWkmmfoZ3izvB/TsPMWqGWH3wuZqrzTOzdqYKtFngbP5kvkw1oy5W/L1/whwWPBLY4HKN/EJ00nmIFnoHx5U2FKa/uiGEm3emFiSFwP7HQtKUfCdjooiBEtNXl1fe63fKF2wl83FJI1Kk70qf+j64U1KyShxvKUzHelUHA5+JEllywjT5wu7MQXLvVC08/6C1xzUBWcGXrGRUJ3HmMFbNiTDpD4='
WHERE "id_empresa" = 1;
